/*
 * Protobuf-net request pairing a required union id under tag 2 with a required signed task id
 * under tag 3.
 */
using System;
using ProtoBuf;

namespace torvatra
{    
	[global::ProtoBuf.ProtoContract(Name=@"ReqReceiveMyUnionTask")]
	[Serializable]
	public class ReqReceiveMyUnionTask : global::ProtoBuf.IExtensible
	{
		public ReqReceiveMyUnionTask() {}
		
		private ulong _unionID;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"unionID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public ulong unionID
		{
			get { return _unionID; }
			set { _unionID = value; }
		}
		/// <summary>
		/// Signed 32-bit. Under TwosComplement a negative value is sign-extended and costs ten
		/// bytes on the wire, while non-negative ids stay compact.
		/// </summary>
		private int _TaskID;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"TaskID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int TaskID
		{
			get { return _TaskID; }
			set { _TaskID = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
