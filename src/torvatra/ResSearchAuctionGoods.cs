/*
 * Reply holding only a repeated list of AuctionGoodsInfo entries.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace torvatra
{
	[Serializable, ProtoContract(Name = @"ResSearchAuctionGoods")]
	public class ResSearchAuctionGoods : IExtensible
	{
		private readonly List<AuctionGoodsInfo> _GoodsInfo = new List<AuctionGoodsInfo>();
		/// <summary>
		/// Uses tag 5, the same number as ResGetAuctionGoodsList.GoodsInfo, though no fields occupy
		/// tags 1 to 4 here.
		/// </summary>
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
