/*
 * Protobuf-net response whose only declared field is a required result code under tag 1, with two
 * possible values.
 */
using System;
using ProtoBuf;

namespace torvatra
{    
	[global::ProtoBuf.ProtoContract(Name=@"ResChangeChairman")]
	[Serializable]
	public class ResChangeChairman : global::ProtoBuf.IExtensible
	{
		public ResChangeChairman() {}
		
		private ResChangeChairman.enRetCode _iRet;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"iRet", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public ResChangeChairman.enRetCode iRet
		{
			get { return _iRet; }
			set { _iRet = value; }
		}
		
		/// <summary>
		/// enRetCode_OK is 0, the default for iRet, so an instance whose code was never set reports
		/// OK. Code that reads it must not treat an unset response as a failure.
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
