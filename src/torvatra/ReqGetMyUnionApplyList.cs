/*
 * Protobuf-net request that declares a single required union id under tag 2. Its shape matches the
 * other single-id requests, so only the contract name tells them apart.
 */
using System;
using ProtoBuf;

namespace torvatra
{    
	[global::ProtoBuf.ProtoContract(Name=@"ReqGetMyUnionApplyList")]
	[Serializable]
	public class ReqGetMyUnionApplyList : global::ProtoBuf.IExtensible
	{
		public ReqGetMyUnionApplyList() {}
		
		/// <summary>
		/// Required, so a union id of 0 is still written to the stream rather than left out.
		/// </summary>
		private ulong _unionID;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"unionID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public ulong unionID
		{
			get { return _unionID; }
			set { _unionID = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
