/*
 * Protobuf-net response holding a required result code under tag 1 and a repeated list of ids
 * under tag 2. It has the same layout as the agree response.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace torvatra
{    
	[global::ProtoBuf.ProtoContract(Name=@"ResRefuseMyUnionApply")]
	[Serializable]
	public class ResRefuseMyUnionApply : global::ProtoBuf.IExtensible
	{
		public ResRefuseMyUnionApply() {}
		
		private ResRefuseMyUnionApply.enRetCode _iRet;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"iRet", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public ResRefuseMyUnionApply.enRetCode iRet
		{
			get { return _iRet; }
			set { _iRet = value; }
		}
		/// <summary>
		/// Never null, since the initializer creates the list. Items are added in place, and the
		/// list is not packed, so each id is written as a separate tag-2 field.
		/// </summary>
		private readonly List<ulong> _FailList = new List<ulong>();
		[global::ProtoBuf.ProtoMember(2, Name=@"FailList", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public List<ulong> FailList
		{
			get { return _FailList; }
		}
		
		/// <summary>
		/// Only OK (0) and Fail (1) are declared here, unlike the agree response, which adds a
		/// third code. Since 0 is OK, an unset iRet reads as OK.
		/// </summary>
		[global::ProtoBuf.ProtoContract(Name=@"enRetCode")]
		public enum enRetCode
		{
			
			[global::ProtoBuf.ProtoEnum(Name=@"enRetCode_OK", Value=0)]
			enRetCode_OK = 0,
			[global::ProtoBuf.ProtoEnum(Name=@"enRetCode_Fail", Value=1)]
			enRetCode_Fail = 1
		}
		
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
