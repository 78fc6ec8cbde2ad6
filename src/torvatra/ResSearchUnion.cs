/*
 * Reply listing unions as StudentUnionRankingInfo entries, repeated under tag 2.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace torvatra
{
	[Serializable, ProtoContract(Name = @"ResSearchUnion")]
	public class ResSearchUnion : IExtensible
	{
		/// <summary>
		/// The list is never null. An empty result writes nothing for tag 2 and reads back as an
		/// empty list.
		/// </summary>
		private readonly List<StudentUnionRankingInfo> _theUnion = new List<StudentUnionRankingInfo>();
		[ProtoMember(2, Name = @"theUnion", DataFormat = DataFormat.Default)]
		public List<StudentUnionRankingInfo> theUnion
		{
			get { return _theUnion; }
		}
		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

}
