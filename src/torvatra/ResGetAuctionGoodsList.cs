/*
 * One page of auction goods in reply. type and count are at tags 2 and 3, the total allCount is at
 * tag 4, and the GoodsInfo entries are repeated at tag 5. The scalar fields are required, while
 * the list may be empty.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace torvatra
{
	[Serializable, ProtoContract(Name = @"ResGetAuctionGoodsList")]
	public class ResGetAuctionGoodsList : IExtensible
	{
		private enAuctionType _type;
		[ProtoMember(2, IsRequired = true, Name = @"type", DataFormat = DataFormat.TwosComplement)]
		public enAuctionType type
		{
			get { return _type; }
			
			set { _type = value; }
		}
		private int _count;
		[ProtoMember(3, IsRequired = true, Name = @"count", DataFormat = DataFormat.TwosComplement)]
		public int count
		{
			get { return _count; }
			
			set { _count = value; }
		}
		private int _allCount;
		/// <summary>
		/// Nothing in this class ties count or allCount to GoodsInfo.Count; each is set
		/// independently.
		/// </summary>
		[ProtoMember(4, IsRequired = true, Name = @"allCount", DataFormat = DataFormat.TwosComplement)]
		public int allCount
		{
			get { return _allCount; }
			
			set { _allCount = value; }
		}
		/// <summary>
		/// The readonly list is created up front, so protobuf-net adds decoded entries into it. An
		/// empty list writes no tag 5 field at all.
		/// </summary>
		private readonly List<AuctionGoodsInfo> _GoodsInfo = new List<AuctionGoodsInfo>();
		[ProtoMember(5, Name = @"GoodsInfo", DataFormat = DataFormat.Default)]
		public List<AuctionGoodsInfo> GoodsInfo
		{
			get { return _GoodsInfo; }
		}
		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

}
