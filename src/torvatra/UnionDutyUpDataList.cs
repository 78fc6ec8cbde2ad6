/*
 * Wrapper message whose only field is a repeated list of UnionDutyUpData at tag 2.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace torvatra
{
	[Serializable, ProtoContract(Name = @"UnionDutyUpDataList")]
	public class UnionDutyUpDataList : IExtensible
	{
		/// <summary>
		/// Each element is written as its own length-delimited tag 2 entry, and list order is kept
		/// on the wire.
		/// </summary>
		private readonly List<UnionDutyUpData> _DutyValueList = new List<UnionDutyUpData>();
		[ProtoMember(2, Name = @"DutyValueList", DataFormat = DataFormat.Default)]
		public List<UnionDutyUpData> DutyValueList
		{
			get { return _DutyValueList; }
		}
		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

}
