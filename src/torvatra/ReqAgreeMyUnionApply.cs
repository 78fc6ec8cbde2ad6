/*
 * Protobuf-net request that pairs one required union id under tag 2 with a repeated list of actor
 * ids under tag 3.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace torvatra
{    
	[global::ProtoBuf.ProtoContract(Name=@"ReqAgreeMyUnionApply")]
	[Serializable]
	public class ReqAgreeMyUnionApply : global::ProtoBuf.IExtensible
	{
		public ReqAgreeMyUnionApply() {}
		
		private ulong _unionID;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"unionID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public ulong unionID
		{
			get { return _unionID; }
			set { _unionID = value; }
		}
		/// <summary>
		/// The list is readonly and has no setter. Callers fill it with Add, and the deserializer
		/// appends into this same instance. It is not packed, so each id is written as its own
		/// tag-3 field, and an empty list writes nothing.
		/// </summary>
		private readonly List<ulong> _UidActor = new List<ulong>();
		[global::ProtoBuf.ProtoMember(3, Name=@"UidActor", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public List<ulong> UidActor
		{
			get { return _UidActor; }
		}
		
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
