/*
 * Request for auction goods of one enAuctionType, with type, count and offset going out as tags 2,
 * 3 and 4. ResGetAuctionGoodsList carries type and count fields of the same types and adds
 * allCount.
 */
using System;
using ProtoBuf;

namespace torvatra
{
	[Serializable, ProtoContract(Name = @"ReqGetAuctionGoodsList")]
	public class ReqGetAuctionGoodsList : IExtensible
	{
		private enAuctionType _type;
		/// <summary>
		/// The enum is written as its integer value, so renumbering enAuctionType members changes
		/// what the peer receives.
		/// </summary>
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
		private int _offset;
		/// <summary>
		/// Offset sits at tag 4 even though it is declared after count; tag numbers, not field
		/// order, fix the wire layout.
		/// </summary>
		[ProtoMember(4, IsRequired = true, Name = @"offset", DataFormat = DataFormat.TwosComplement)]
		public int offset
		{
			get { return _offset; }
			
			set { _offset = value; }
		}
		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

}
