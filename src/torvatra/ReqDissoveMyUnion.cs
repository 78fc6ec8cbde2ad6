/*
 * Protobuf-net request whose only declared field is the required union id under tag 2. Any other
 * field received is kept in the extension object and sent back out unchanged.
 */
using System;
using ProtoBuf;

namespace torvatra
{    
	[global::ProtoBuf.ProtoContract(Name=@"ReqDissoveMyUnion")]
	[Serializable]
	public class ReqDissoveMyUnion : global::ProtoBuf.IExtensible
	{
		public ReqDissoveMyUnion() {}
		
		private ulong _unionID;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"unionID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public ulong unionID
		{
			get { return _unionID; }
			set { _unionID = value; }
		}
		/// <summary>
		/// Created by protobuf-net only once an undeclared field is read or createIfMissing is
		/// passed as true.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
