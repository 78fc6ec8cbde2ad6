/*
 * Protobuf-net request carrying a union id under tag 2 and a single actor id under tag 3. Both are
 * required, so each is written even when it is zero.
 */
using System;
using ProtoBuf;

namespace torvatra
{    
	[global::ProtoBuf.ProtoContract(Name=@"ReqChangeChairman")]
	[Serializable]
	public class ReqChangeChairman : global::ProtoBuf.IExtensible
	{
		public ReqChangeChairman() {}
		
		private ulong _unionID;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"unionID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public ulong unionID
		{
			get { return _unionID; }
			set { _unionID = value; }
		}
		/// <summary>
		/// Holds one id rather than the list used by the apply requests. A value of 0 is still sent
		/// because the member is required.
		/// </summary>
		private ulong _UidActor;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"UidActor", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public ulong UidActor
		{
			get { return _UidActor; }
			set { _UidActor = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
