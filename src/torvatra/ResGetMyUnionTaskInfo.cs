/*
 * Protobuf-net response that pairs an unsigned 64-bit total under tag 2 with a repeated list of
 * UnionTaskInfo entries under tag 3.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace torvatra
{    
	[global::ProtoBuf.ProtoContract(Name=@"ResGetMyUnionTaskInfo")]
	[Serializable]
	public class ResGetMyUnionTaskInfo : global::ProtoBuf.IExtensible
	{
		public ResGetMyUnionTaskInfo() {}
		
		/// <summary>
		/// Required, so it is written even when zero. As an unsigned 64-bit varint it takes up to
		/// ten bytes for large totals.
		/// </summary>
		private ulong _allHonorOfWeek;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"allHonorOfWeek", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public ulong allHonorOfWeek
		{
			get { return _allHonorOfWeek; }
			set { _allHonorOfWeek = value; }
		}
		/// <summary>
		/// Each UnionTaskInfo is written as a nested message. The list has no setter, so entries
		/// are added to it and deserialization appends to it.
		/// </summary>
		private readonly List<UnionTaskInfo> _unionTaskInfoList = new List<UnionTaskInfo>();
		[global::ProtoBuf.ProtoMember(3, Name=@"unionTaskInfoList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<UnionTaskInfo> unionTaskInfoList
		{
			get { return _unionTaskInfoList; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
