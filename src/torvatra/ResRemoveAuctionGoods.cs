/*
 * Reply to removing an auction item, with a result code at tag 1 and the uint item ID at tag 2.
 * Code 3 is enRetCode_NotDiamon here but enRetCode_NotGold in ResBuyAuctionGoods.
 */
using System;
using ProtoBuf;

namespace torvatra
{
	[Serializable, ProtoContract(Name = @"ResRemoveAuctionGoods")]
	public class ResRemoveAuctionGoods : IExtensible
	{
		[ProtoContract(Name = @"enRetCode")]
		public enum enRetCode
		{
			/// <summary>
			/// OK and Succeed both map to 0, so either name matches a success reply. A switch can
			/// use only one of them, because equal constants collide as case labels.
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
			[ProtoEnum(Name = @"enRetCode_NotDiamon", Value = 3)]
			enRetCode_NotDiamon = 3,
			[ProtoEnum(Name = @"enRetCode_NotPacketSpace", Value = 4)]
			enRetCode_NotPacketSpace = 4
		}

		private ResRemoveAuctionGoods.enRetCode _iRet;
		/// <summary>
		/// A fresh reply reads as 0, success, until iRet is set.
		/// </summary>
		[ProtoMember(1, IsRequired = true, Name = @"iRet", DataFormat = DataFormat.TwosComplement)]
		public ResRemoveAuctionGoods.enRetCode iRet
		{
			get { return _iRet; }
			
			set { _iRet = value; }
		}
		private uint _id;
		/// <summary>
		/// The same uint type as ReqRemoveAuctionGoods.id.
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
