/*
 * Paged ranking request with Offset at tag 2 and Count at tag 3. ResGetStudentUnionRank replies
 * with Count and AllCount beside the ranking list.
 */
using System;
using ProtoBuf;

namespace torvatra
{
	[Serializable, ProtoContract(Name = @"ReqGetStudentUnionRank")]
	public class ReqGetStudentUnionRank : IExtensible
	{
		private int _Offset;
		[ProtoMember(2, IsRequired = true, Name = @"Offset", DataFormat = DataFormat.TwosComplement)]
		public int Offset
		{
			get { return _Offset; }
			
			set { _Offset = value; }
		}
		private int _Count;
		/// <summary>
		/// Both fields are required, so 0 is still written. Offset comes before Count here, the
		/// reverse of the tag order in ReqGetAuctionGoodsList.
		/// </summary>
		[ProtoMember(3, IsRequired = true, Name = @"Count", DataFormat = DataFormat.TwosComplement)]
		public int Count
		{
			get { return _Count; }
			
			set { _Count = value; }
		}
		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

}
