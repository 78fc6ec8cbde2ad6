/*
 * Protobuf-net contract for shop state and two reward times. Two shops each keep an update time,
 * an update count and a list of integer goods entries. The update times and counts use tags 2 to
 * 5, the lists use tags 8 and 9, and the reward times use tags 10 and 11. All scalars are optional
 * with a DefaultValue of 0, so zeros are not written. Members are declared out of tag order, which
 * does not change the wire format because each value is matched by its tag. DB_ActorOtherData
 * holds this as its tag 6 member.
 */
namespace torvatra
{	
	[global::System.Serializable, ProtoBuf.ProtoContract(Name="DB_OtherPartData")]
	public class DB_OtherPartData : ProtoBuf.IExtensible
	{		
		private uint _shopgoodsUpdateTime;
		
		private int _shopgoodsUpdateCount;
		/// <summary>
		/// Created once and never replaced, so shopGoodsList never returns null.
		/// </summary>
		private readonly global::System.Collections.Generic.List<int> _shopGoodsList = new global::System.Collections.Generic.List<int>();
		
		private readonly global::System.Collections.Generic.List<int> _npcshopGoodsList = new global::System.Collections.Generic.List<int>();
		
		private uint _npcshopgoodsUpdateTime;		
		private int _npcshopgoodsUpdateCount;		
		private uint _sendVipAwardMailTime;		
		private uint _takeVipLearningAwardTime;
		private ProtoBuf.IExtension extensionObject;
		public DB_OtherPartData()
		{
		}
		
		ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
		
		[global::System.ComponentModel.DefaultValue(0L), ProtoBuf.ProtoMember(2, IsRequired=false, Name="shopgoodsUpdateTime", DataFormat=ProtoBuf.DataFormat.TwosComplement)]
		public uint shopgoodsUpdateTime
		{
			get
			{
				return this._shopgoodsUpdateTime;
			}
			set
			{
				this._shopgoodsUpdateTime = value;
			}
		}
		
		[global::System.ComponentModel.DefaultValue(0), ProtoBuf.ProtoMember(3, IsRequired=false, Name="shopgoodsUpdateCount", DataFormat=ProtoBuf.DataFormat.TwosComplement)]
		public int shopgoodsUpdateCount
		{
			get
			{
				return this._shopgoodsUpdateCount;
			}
			set
			{
				this._shopgoodsUpdateCount = value;
			}
		}
		/// <summary>
		/// A repeated int with TwosComplement and no IsPacked setting, so each entry is written as
		/// its own tag 8 varint. Three goods give three tagged values, and a negative entry takes
		/// ten bytes.
		/// </summary>
		[ProtoBuf.ProtoMember(8, DataFormat=ProtoBuf.DataFormat.TwosComplement, Name="shopGoodsList")]
		public global::System.Collections.Generic.List<int> shopGoodsList
		{
			get
			{
				return this._shopGoodsList;
			}
		}
		/// <summary>
		/// Same encoding as shopGoodsList but under tag 9. Both lists start empty and are appended
		/// to when a message is read.
		/// </summary>
		[ProtoBuf.ProtoMember(9, DataFormat=ProtoBuf.DataFormat.TwosComplement, Name="npcshopGoodsList")]
		public global::System.Collections.Generic.List<int> npcshopGoodsList
		{
			get
			{
				return this._npcshopGoodsList;
			}
		}
		
		/// <summary>
		/// Tag 4 follows shopgoodsUpdateCount's tag 3, even though the goods lists declared above
		/// use tags 8 and 9.
		/// </summary>
		[global::System.ComponentModel.DefaultValue(0L), ProtoBuf.ProtoMember(4, IsRequired=false, Name="npcshopgoodsUpdateTime", DataFormat=ProtoBuf.DataFormat.TwosComplement)]
		public uint npcshopgoodsUpdateTime
		{
			get
			{
				return this._npcshopgoodsUpdateTime;
			}
			set
			{
				this._npcshopgoodsUpdateTime = value;
			}
		}
		
		[global::System.ComponentModel.DefaultValue(0), ProtoBuf.ProtoMember(5, IsRequired=false, Name="npcshopgoodsUpdateCount", DataFormat=ProtoBuf.DataFormat.TwosComplement)]
		public int npcshopgoodsUpdateCount
		{
			get
			{
				return this._npcshopgoodsUpdateCount;
			}
			set
			{
				this._npcshopgoodsUpdateCount = value;
			}
		}
		
		/// <summary>
		/// Tags 6 and 7 are not used by this contract. The two reward times continue at 10 and 11,
		/// after the lists.
		/// </summary>
		[global::System.ComponentModel.DefaultValue(0L), ProtoBuf.ProtoMember(10, IsRequired=false, Name="sendVipAwardMailTime", DataFormat=ProtoBuf.DataFormat.TwosComplement)]
		public uint sendVipAwardMailTime
		{
			get
			{
				return this._sendVipAwardMailTime;
			}
			set
			{
				this._sendVipAwardMailTime = value;
			}
		}
		
		[global::System.ComponentModel.DefaultValue(0L), ProtoBuf.ProtoMember(11, IsRequired=false, Name="takeVipLearningAwardTime", DataFormat=ProtoBuf.DataFormat.TwosComplement)]
		public uint takeVipLearningAwardTime
		{
			get
			{
				return this._takeVipLearningAwardTime;
			}
			set
			{
				this._takeVipLearningAwardTime = value;
			}
		}
	}
}
