/*
 * Pairs a union duty from enUnionDuty with a ulong contribution value, at tags 2 and 3.
 * UnionDutyUpDataList holds a list of these.
 */
using System;
using ProtoBuf;

namespace torvatra
{
	[Serializable, ProtoContract(Name = @"UnionDutyUpData")]
	public class UnionDutyUpData : IExtensible
	{
		private enUnionDuty _duty;
		[ProtoMember(2, IsRequired = true, Name = @"duty", DataFormat = DataFormat.TwosComplement)]
		public enUnionDuty duty
		{
			get { return _duty; }
			
			set { _duty = value; }
		}
		private ulong _contribution;
		/// <summary>
		/// contribution is unsigned, so it cannot hold a negative amount, and a value of 0 is still
		/// written because the field is required.
		/// </summary>
		[ProtoMember(3, IsRequired = true, Name = @"contribution", DataFormat = DataFormat.TwosComplement)]
		public ulong contribution
		{
			get { return _contribution; }
			
			set { _contribution = value; }
		}
		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

}
