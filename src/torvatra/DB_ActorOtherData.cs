/*
 * Protobuf-net contract that bundles five section messages into one record: FuBen, TuJian,
 * activity, other and achievement data, under tags 3 to 7. Each member is a nested message that is
 * null by default. A null member is not written, and a member absent from the input stays null
 * after reading, so callers must check each one before use. A setter stores the reference it is
 * given, so later edits to that object show up through this record.
 */
namespace torvatra
{	
	[global::System.Serializable, ProtoBuf.ProtoContract(Name="DB_ActorOtherData")]
	public class DB_ActorOtherData : ProtoBuf.IExtensible
	{		
		/// <summary>
		/// Starts null and is only filled by a setter or by reading tag 3.
		/// </summary>
		private DB_FuBenPartData _FuBenPartData;
		private DB_TuJianPartData _TuJianPartData;		
		private DB_ActivityPartData _ActivityPartData;		
		private DB_OtherPartData _OtherPartData;		
		private DB_AchievementPartData _AchievementPartData;
		private ProtoBuf.IExtension extensionObject;
		public DB_ActorOtherData()
		{
		}
		
		ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
		
		/// <summary>
		/// With DefaultValue(null) and IsRequired=false, this member is written only when a value
		/// is assigned. The DB_FuBenPartData fields are then encoded as an embedded message under
		/// tag 3.
		/// </summary>
		[global::System.ComponentModel.DefaultValue(null), ProtoBuf.ProtoMember(3, IsRequired=false, Name="FuBenPartData", DataFormat=ProtoBuf.DataFormat.Default)]
		public DB_FuBenPartData FuBenPartData
		{
			get
			{
				return this._FuBenPartData;
			}
			set
			{
				this._FuBenPartData = value;
			}
		}
		
		[global::System.ComponentModel.DefaultValue(null), ProtoBuf.ProtoMember(4, IsRequired=false, Name="TuJianPartData", DataFormat=ProtoBuf.DataFormat.Default)]
		public DB_TuJianPartData TuJianPartData
		{
			get
			{
				return this._TuJianPartData;
			}
			set
			{
				this._TuJianPartData = value;
			}
		}
		
		[global::System.ComponentModel.DefaultValue(null), ProtoBuf.ProtoMember(5, IsRequired=false, Name="ActivityPartData", DataFormat=ProtoBuf.DataFormat.Default)]
		public DB_ActivityPartData ActivityPartData
		{
			get
			{
				return this._ActivityPartData;
			}
			set
			{
				this._ActivityPartData = value;
			}
		}
		
		[global::System.ComponentModel.DefaultValue(null), ProtoBuf.ProtoMember(6, IsRequired=false, Name="OtherPartData", DataFormat=ProtoBuf.DataFormat.Default)]
		public DB_OtherPartData OtherPartData
		{
			get
			{
				return this._OtherPartData;
			}
			set
			{
				this._OtherPartData = value;
			}
		}
		
		/// <summary>
		/// Tag 7 is the highest tag used here. Adding another section means choosing a tag this
		/// contract does not already use.
		/// </summary>
		[global::System.ComponentModel.DefaultValue(null), ProtoBuf.ProtoMember(7, IsRequired=false, Name="AchievementPartData", DataFormat=ProtoBuf.DataFormat.Default)]
		public DB_AchievementPartData AchievementPartData
		{
			get
			{
				return this._AchievementPartData;
			}
			set
			{
				this._AchievementPartData = value;
			}
		}
	}
}
