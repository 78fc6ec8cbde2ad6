/*
 * Reply to an auction purchase, with a result code at tag 1 and the item's uint ID at tag 2. Codes
 * 1 to 4 are failures, and value 0 has two names.
 */
using System;
using ProtoBuf;

namespace torvatra
{
	[Serializable, ProtoContract(Name = @"ResBuyAuctionGoods")]
	public class ResBuyAuctionGoods : IExtensible
	{
		[ProtoContract(Name = @"enRetCode")]
		public enum enRetCode
		{
			/// <summary>
			/// With 0 named twice, Enum.ToString on 0 may print either name, and parsing either
			/// name yields the same value.
			/// </summary>
			[ProtoEnum(Name = @"enRetCode_OK", Value = 0)]
			enRetCode_OK = 0,
			/// <summary>Same value as enRetCode_OK; AuctionManager compares against this name.</summary>
			[ProtoEnum(Name = @"enRetCode_Succeed", Value = 0)]
			enRetCode_Succeed = 0,
			[ProtoEnum(Name = @"enRetCode_Fail", Value = 1)]
			enRetCode_Fail = 1,
			[ProtoEnum(Name = @"enRetCode_NotGoods", Value = 2)]
			enRetCode_NotGoods = 2,
			[ProtoEnum(Name = @"enRetCode_NotGold", Value = 3)]
			enRetCode_NotGold = 3,
			[ProtoEnum(Name = @"enRetCode_NotPacketSpace", Value = 4)]
			enRetCode_NotPacketSpace = 4
		}

		/// <summary>
		/// A new reply starts at 0, which compares equal to both enRetCode_OK and
		/// enRetCode_Succeed.
		/// </summary>
		private ResBuyAuctionGoods.enRetCode _iRet;
		[ProtoMember(1, IsRequired = true, Name = @"iRet", DataFormat = DataFormat.TwosComplement)]
		public ResBuyAuctionGoods.enRetCode iRet
		{
			get { return _iRet; }
			
			set { _iRet = value; }
		}
		private uint _id;
		/// <summary>
		/// A uint item ID at tag 2, the same type as ReqBuyAuctionGoods.id.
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
