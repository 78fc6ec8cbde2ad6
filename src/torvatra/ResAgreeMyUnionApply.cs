/*
 * Protobuf-net response holding a required result code under tag 1 and a repeated list of ids
 * under tag 2. The code comes from the nested enRetCode enum, whose wire values are fixed by
 * ProtoEnum.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace torvatra
{    
	[global::ProtoBuf.ProtoContract(Name=@"ResAgreeMyUnionApply")]
	[Serializable]
	public class ResAgreeMyUnionApply : global::ProtoBuf.IExtensible
	{
		public ResAgreeMyUnionApply() {}
		
		private ResAgreeMyUnionApply.enRetCode _iRet;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"iRet", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public ResAgreeMyUnionApply.enRetCode iRet
		{
			get { return _iRet; }
			set { _iRet = value; }
		}
		/// <summary>
		/// The field initializer always creates the list, so a reader sees an empty list rather
		/// than null when no tag-2 fields arrive. Items are added in place, since the property has
		/// no setter.
		/// </summary>
		private readonly List<ulong> _FailList = new List<ulong>();
		[global::ProtoBuf.ProtoMember(2, Name=@"FailList", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public List<ulong> FailList
		{
			get { return _FailList; }
		}
		
		/// <summary>
		/// Besides OK (0) and Fail (1), this enum has a third code, enRetCode_FailHasUnion (2).
		/// Because 0 is OK, a new instance reports OK until iRet is set.
		/// </summary>
		[global::ProtoBuf.ProtoContract(Name=@"enRetCode")]
		public enum enRetCode
		{
			
			[global::ProtoBuf.ProtoEnum(Name=@"enRetCode_OK", Value=0)]
			enRetCode_OK = 0,
			[global::ProtoBuf.ProtoEnum(Name=@"enRetCode_Fail", Value=1)]
			enRetCode_Fail = 1,
			[global::ProtoBuf.ProtoEnum(Name=@"enRetCode_FailHasUnion", Value=2)]
			enRetCode_FailHasUnion = 2
		}
		
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
