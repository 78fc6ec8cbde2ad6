/*
 * Request message carrying one search string, strName, written length-prefixed under tag 2 with no
 * other fields.
 */
using System;
using ProtoBuf;

namespace torvatra
{
	[Serializable, ProtoContract(Name = @"ReqSearchAuctionGoods")]
	public class ReqSearchAuctionGoods : IExtensible
	{
		private string _strName;
		/// <summary>
		/// Because the field is required, an empty string is still sent as a zero-length field.
		/// </summary>
		[ProtoMember(2, IsRequired = true, Name = @"strName", DataFormat = DataFormat.Default)]
		public string strName
		{
			get { return _strName; }
			
			set { _strName = value; }
		}
		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

}
