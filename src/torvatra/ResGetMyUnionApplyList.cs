/*
 * Protobuf-net response holding a repeated list of MyUnionProposer entries under tag 2. Tag 1 is
 * not declared.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace torvatra
{    
	[global::ProtoBuf.ProtoContract(Name=@"ResGetMyUnionApplyList")]
	[Serializable]
	public class ResGetMyUnionApplyList : global::ProtoBuf.IExtensible
	{
		public ResGetMyUnionApplyList() {}
		
		/// <summary>
		/// Each entry is written as a nested, length-delimited MyUnionProposer message. The
		/// readonly list is filled in place, and an empty one writes nothing.
		/// </summary>
		private readonly List<MyUnionProposer> _myUnionApplyList = new List<MyUnionProposer>();
		[global::ProtoBuf.ProtoMember(2, Name=@"myUnionApplyList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<MyUnionProposer> myUnionApplyList
		{
			get { return _myUnionApplyList; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
