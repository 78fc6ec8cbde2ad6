/*
 * Reply to union creation, with a result code at tag 1 and a ulong union ID at tag 2. enRetCode
 * spans 0 to 7, where 0 is OK and 1 is a general failure.
 */
using System;
using ProtoBuf;

namespace torvatra
{
	[Serializable, ProtoContract(Name = @"ResCreateUnion")]
	public class ResCreateUnion : IExtensible
	{
		[ProtoContract(Name = @"enRetCode")]
		public enum enRetCode
		{
			/// <summary>
			/// Numbers here differ from ResApplyUnion: FailIsMember is 4 in this enum but 3 there,
			/// so a raw code must be read through the right nested type.
			/// </summary>
			[ProtoEnum(Name = @"enRetCode_OK", Value = 0)]
			enRetCode_OK = 0,
			[ProtoEnum(Name = @"enRetCode_Fail", Value = 1)]
			enRetCode_Fail = 1,
			[ProtoEnum(Name = @"enRetCode_FailLevel", Value = 2)]
			enRetCode_FailLevel = 2,
			[ProtoEnum(Name = @"enRetCode_FailCoin", Value = 3)]
			enRetCode_FailCoin = 3,
			[ProtoEnum(Name = @"enRetCode_FailIsMember", Value = 4)]
			enRetCode_FailIsMember = 4,
			[ProtoEnum(Name = @"enRetCode_FailNameLimit", Value = 5)]
			enRetCode_FailNameLimit = 5,
			[ProtoEnum(Name = @"enRetCode_FailNameSensitivity", Value = 6)]
			enRetCode_FailNameSensitivity = 6,
			[ProtoEnum(Name = @"enRetCode_FailNameEqual", Value = 7)]
			enRetCode_FailNameEqual = 7
		}

		private ResCreateUnion.enRetCode _iRet;
		/// <summary>
		/// An unset iRet is 0, which is enRetCode_OK.
		/// </summary>
		[ProtoMember(1, IsRequired = true, Name = @"iRet", DataFormat = DataFormat.TwosComplement)]
		public ResCreateUnion.enRetCode iRet
		{
			get { return _iRet; }
			
			set { _iRet = value; }
		}
		private ulong _unionID;
		/// <summary>
		/// With IsRequired the ID is written even when 0, as on a reply where it was never
		/// assigned.
		/// </summary>
		[ProtoMember(2, IsRequired = true, Name = @"unionID", DataFormat = DataFormat.TwosComplement)]
		public ulong unionID
		{
			get { return _unionID; }
			
			set { _unionID = value; }
		}
		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

}
