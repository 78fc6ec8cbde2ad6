/*
 * Reply to a union application, with a result code at tag 1 and a ulong union ID at tag 2. The
 * nested enRetCode uses 0 for OK and 1 to 8 for failure reasons. Codes are sent as varints and
 * mapped back through the ProtoEnum values.
 */
using System;
using ProtoBuf;

namespace torvatra
{
	[Serializable, ProtoContract(Name = @"ResApplyUnion")]
	public class ResApplyUnion : IExtensible
	{
		/// <summary>
		/// Each ProtoEnum Value must match the member's numeric value and the peer's schema. A new
		/// code needs a new number, since an existing one would decode as the old name.
		/// </summary>
		[ProtoContract(Name = @"enRetCode")]
		public enum enRetCode
		{
			[ProtoEnum(Name = @"enRetCode_OK", Value = 0)]
			enRetCode_OK = 0,
			[ProtoEnum(Name = @"enRetCode_Fail", Value = 1)]
			enRetCode_Fail = 1,
			[ProtoEnum(Name = @"enRetCode_FailHaveApply", Value = 2)]
			enRetCode_FailHaveApply = 2,
			[ProtoEnum(Name = @"enRetCode_FailIsMember", Value = 3)]
			enRetCode_FailIsMember = 3,
			[ProtoEnum(Name = @"enRetCode_FailNumLimit", Value = 4)]
			enRetCode_FailNumLimit = 4,
			[ProtoEnum(Name = @"enRetCode_FailNoUnion", Value = 5)]
			enRetCode_FailNoUnion = 5,
			[ProtoEnum(Name = @"enRetCode_FailUnRecruit", Value = 6)]
			enRetCode_FailUnRecruit = 6,
			[ProtoEnum(Name = @"enRetCode_FailLevel", Value = 7)]
			enRetCode_FailLevel = 7,
			[ProtoEnum(Name = @"enRetCode_FailExitCD", Value = 8)]
			enRetCode_FailExitCD = 8
		}

		private ResApplyUnion.enRetCode _iRet;
		/// <summary>
		/// iRet is 0 on a fresh object, which is enRetCode_OK, so a reply built without setting it
		/// reads as success.
		/// </summary>
		[ProtoMember(1, IsRequired = true, Name = @"iRet", DataFormat = DataFormat.TwosComplement)]
		public ResApplyUnion.enRetCode iRet
		{
			get { return _iRet; }
			
			set { _iRet = value; }
		}
		private ulong _unionID;
		/// <summary>
		/// Sent alongside the code; with IsRequired it is written even when it is 0.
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
