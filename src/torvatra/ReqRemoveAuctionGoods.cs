/*
 * Request message naming one auction item by uint ID under tag 2. It has the same layout as
 * ReqBuyAuctionGoods with a different contract name.
 */
using System;
using ProtoBuf;

namespace torvatra
{
	[Serializable, ProtoContract(Name = @"ReqRemoveAuctionGoods")]
	public class ReqRemoveAuctionGoods : IExtensible
	{
		private uint _id;
		[ProtoMember(2, IsRequired = true, Name = @"id", DataFormat = DataFormat.TwosComplement)]
		public uint id
		{
			get { return _id; }
			
			set { _id = value; }
		}
		private IExtension extensionObject;

		/// <summary>
		/// Unknown fields from a peer land in extensionObject instead of being dropped.
		/// </summary>
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

}
