/*
 * Protobuf-net contract for one activity record with an id, a bit value and two generic
 * parameters, all unsigned. Its tags run from 5 to 8. Only id is required; the others have a
 * DefaultValue of 0, so a 0 is left out of the output. DB_ActivityPartData keeps these records in
 * its activityList.
 */
namespace torvatra
{
	[ProtoBuf.ProtoContract(Name="DB_ActivityData")]
	[global::System.Serializable]
	public class DB_ActivityData : ProtoBuf.IExtensible
	{	
		private uint _id;		
		private uint _awardBit;		
		private uint _param1;		
		private uint _param2;
		private ProtoBuf.IExtension extensionObject;
		public DB_ActivityData()
		{
		}
		
		ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
		
		/// <summary>
		/// Tag 5 is the lowest tag in this contract. Because id is required, it is written even
		/// when it is 0.
		/// </summary>
		[ProtoBuf.ProtoMember(5, IsRequired=true, Name="id", DataFormat=ProtoBuf.DataFormat.TwosComplement)]
		public uint id
		{
			get
			{
				return this._id;
			}
			set
			{
				this._id = value;
			}
		}
		
		/// <summary>
		/// If awardBit, param1 and param2 are all 0, a record writes only its id.
		/// </summary>
		[global::System.ComponentModel.DefaultValue(0L), ProtoBuf.ProtoMember(6, IsRequired=false, Name="awardBit", DataFormat=ProtoBuf.DataFormat.TwosComplement)]
		public uint awardBit
		{
			get
			{
				return this._awardBit;
			}
			set
			{
				this._awardBit = value;
			}
		}
		
		[global::System.ComponentModel.DefaultValue(0L), ProtoBuf.ProtoMember(7, IsRequired=false, Name="param1", DataFormat=ProtoBuf.DataFormat.TwosComplement)]
		public uint param1
		{
			get
			{
				return this._param1;
			}
			set
			{
				this._param1 = value;
			}
		}
		
		[global::System.ComponentModel.DefaultValue(0L), ProtoBuf.ProtoMember(8, IsRequired=false, Name="param2", DataFormat=ProtoBuf.DataFormat.TwosComplement)]
		public uint param2
		{
			get
			{
				return this._param2;
			}
			set
			{
				this._param2 = value;
			}
		}
	}
}
