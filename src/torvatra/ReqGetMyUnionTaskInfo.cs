/*
 * Protobuf-net request with a single required union id under tag 2. Tag 1 is left undeclared, as
 * in the other requests here.
 */
using System;
using ProtoBuf;

namespace torvatra
{    
	[global::ProtoBuf.ProtoContract(Name=@"ReqGetMyUnionTaskInfo")]
	[Serializable]
	public class ReqGetMyUnionTaskInfo : global::ProtoBuf.IExtensible
	{
		public ReqGetMyUnionTaskInfo() {}
		
		/// <summary>
		/// Written as a varint even when zero, because IsRequired makes protobuf-net emit default
		/// values.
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
