/*
 * Protobuf-net response carrying a single required result code under tag 1. Its two values are
 * fixed by ProtoEnum.
 */
using System;
using ProtoBuf;

namespace torvatra
{    
	[global::ProtoBuf.ProtoContract(Name=@"ResDissoveMyUnion")]
	[Serializable]
	public class ResDissoveMyUnion : global::ProtoBuf.IExtensible
	{
		public ResDissoveMyUnion() {}
		
		private ResDissoveMyUnion.enRetCode _iRet;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"iRet", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public ResDissoveMyUnion.enRetCode iRet
		{
			get { return _iRet; }
			set { _iRet = value; }
		}
		
		/// <summary>
		/// OK is 0 and therefore also the default value of iRet. An instance built without setting
		/// the code is serialized as OK.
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
