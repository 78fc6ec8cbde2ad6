/*
 * Request message carrying one union name under tag 2. It has the same wire shape as
 * ReqSearchAuctionGoods but its own contract name.
 */
using System;
using ProtoBuf;

namespace torvatra
{
	[Serializable, ProtoContract(Name = @"ReqSearchUnion")]
	public class ReqSearchUnion : IExtensible
	{
		private string _UnionName;
		[ProtoMember(2, IsRequired = true, Name = @"UnionName", DataFormat = DataFormat.Default)]
		public string UnionName
		{
			get { return _UnionName; }
			
			set { _UnionName = value; }
		}
		private IExtension extensionObject;

		/// <summary>
		/// Extension storage keeps fields this class does not declare, so they round-trip.
		/// </summary>
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

}
