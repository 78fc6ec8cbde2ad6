/*
 * Protobuf-net contract that keeps the list of DB_ActivityData records together with a sign-in
 * count and two times. The list is tag 2 and the scalars are tags 3 to 5, all optional, so zero
 * scalars and an empty list add nothing to the output. DB_ActorOtherData holds an instance of this
 * as its tag 5 member.
 */
namespace torvatra
{	
	[global::System.Serializable, ProtoBuf.ProtoContract(Name="DB_ActivityPartData")]
	public class DB_ActivityPartData : ProtoBuf.IExtensible
	{		
		private int _signInNum;
		private ProtoBuf.IExtension extensionObject;
		
		/// <summary>
		/// Readonly and created with the object, so activityList is never null, and reading appends
		/// records rather than replacing the list.
		/// </summary>
		private readonly global::System.Collections.Generic.List<DB_ActivityData> _activityList = new global::System.Collections.Generic.List<DB_ActivityData>();
		private uint _lastSignInTime;
		
		private uint _lastResetSignInTime;
		public DB_ActivityPartData()
		{
		}
		
		ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
		[ProtoBuf.ProtoMember(2, DataFormat=ProtoBuf.DataFormat.Default, Name="activityList")]
		public global::System.Collections.Generic.List<DB_ActivityData> activityList
		{
			get
			{
				return this._activityList;
			}
		}
		
		/// <summary>
		/// Optional with DefaultValue 0, so a count of 0 is not written, and a missing tag 3 leaves
		/// the field at 0.
		/// </summary>
		[global::System.ComponentModel.DefaultValue(0), ProtoBuf.ProtoMember(3, IsRequired=false, Name="signInNum", DataFormat=ProtoBuf.DataFormat.TwosComplement)]
		public int signInNum
		{
			get
			{
				return this._signInNum;
			}
			set
			{
				this._signInNum = value;
			}
		}
		
		[global::System.ComponentModel.DefaultValue(0L), ProtoBuf.ProtoMember(4, IsRequired=false, Name="lastSignInTime", DataFormat=ProtoBuf.DataFormat.TwosComplement)]
		public uint lastSignInTime
		{
			get
			{
				return this._lastSignInTime;
			}
			set
			{
				this._lastSignInTime = value;
			}
		}
		
		[global::System.ComponentModel.DefaultValue(0L), ProtoBuf.ProtoMember(5, IsRequired=false, Name="lastResetSignInTime", DataFormat=ProtoBuf.DataFormat.TwosComplement)]
		public uint lastResetSignInTime
		{
			get
			{
				return this._lastResetSignInTime;
			}
			set
			{
				this._lastResetSignInTime = value;
			}
		}
	}
}
