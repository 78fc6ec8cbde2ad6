/*
 * Protobuf-net request carrying one required union id under tag 2 and a repeated list of actor ids
 * under tag 3. It has the same layout as the agree request.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace torvatra
{    
	[global::ProtoBuf.ProtoContract(Name=@"ReqRefuseMyUnionApply")]
	[Serializable]
	public class ReqRefuseMyUnionApply : global::ProtoBuf.IExtensible
	{
		public ReqRefuseMyUnionApply() {}
		
		private ulong _unionID;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"unionID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public ulong unionID
		{
			get { return _unionID; }
			set { _unionID = value; }
		}
		/// <summary>
		/// Readonly and getter-only: ids are added to this instance, and deserialization appends to
		/// it. The list is not packed, so each id is written as its own tag-3 field, and an empty
		/// list writes nothing.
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
