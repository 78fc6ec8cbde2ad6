/*
 * Protobuf-net response holding a repeated list of LogMsg entries under tag 2, with nothing under
 * tag 1.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace torvatra
{    
	[global::ProtoBuf.ProtoContract(Name=@"ResGetMyUnionLog")]
	[Serializable]
	public class ResGetMyUnionLog : global::ProtoBuf.IExtensible
	{
		public ResGetMyUnionLog() {}
		
		/// <summary>
		/// Each LogMsg is a nested, length-delimited message. Deserialization appends into this
		/// readonly list rather than replacing it.
		/// </summary>
		private readonly List<LogMsg> _logList = new List<LogMsg>();
		[global::ProtoBuf.ProtoMember(2, Name=@"logList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<LogMsg> logList
		{
			get { return _logList; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
