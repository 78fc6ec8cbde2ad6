/*
 * Protobuf-net response holding a required result code under tag 1 and a repeated list of ids
 * under tag 2. Its enum carries four codes, more than any other response here.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace torvatra
{    
	[global::ProtoBuf.ProtoContract(Name=@"ResRemoveMember")]
	[Serializable]
	public class ResRemoveMember : global::ProtoBuf.IExtensible
	{
		public ResRemoveMember() {}
		
		private ResRemoveMember.enRetCode _iRet;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"iRet", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public ResRemoveMember.enRetCode iRet
		{
			get { return _iRet; }
			set { _iRet = value; }
		}
		/// <summary>
		/// The readonly list is created by its initializer, so it is empty rather than null when no
		/// tag-2 fields arrive. Each id is written as its own tag-2 field.
		/// </summary>
		private readonly List<ulong> _FailList = new List<ulong>();
		[global::ProtoBuf.ProtoMember(2, Name=@"FailList", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public List<ulong> FailList
		{
			get { return _FailList; }
		}
		
		/// <summary>
		/// Four codes: OK (0), Fail (1), enRetCode_FailOver (2) and enRetCode_FailRemoveNumLimit
		/// (3). Code that only tests for OK and Fail will fall through on 2 and 3.
		/// </summary>
		[global::ProtoBuf.ProtoContract(Name=@"enRetCode")]
		public enum enRetCode
		{
			
			[global::ProtoBuf.ProtoEnum(Name=@"enRetCode_OK", Value=0)]
			enRetCode_OK = 0,
			[global::ProtoBuf.ProtoEnum(Name=@"enRetCode_Fail", Value=1)]
			enRetCode_Fail = 1,
			[global::ProtoBuf.ProtoEnum(Name=@"enRetCode_FailOver", Value=2)]
			enRetCode_FailOver = 2,
			[global::ProtoBuf.ProtoEnum(Name=@"enRetCode_FailRemoveNumLimit", Value=3)]
			enRetCode_FailRemoveNumLimit = 3
		}
		
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
