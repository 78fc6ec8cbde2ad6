/*
 * Request message naming one auction item by its uint ID, sent under tag 2. It carries no price or
 * count.
 */
using System;
using ProtoBuf;

namespace torvatra
{
	[Serializable, ProtoContract(Name = @"ReqBuyAuctionGoods")]
	public class ReqBuyAuctionGoods : IExtensible
	{
		private uint _id;
		/// <summary>
		/// IsRequired makes the ID go on the wire even when it is 0.
		/// </summary>
		[ProtoMember(2, IsRequired = true, Name = @"id", DataFormat = DataFormat.TwosComplement)]
		public uint id
		{
			get { return _id; }
			
			set { _id = value; }
		}
		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

}
