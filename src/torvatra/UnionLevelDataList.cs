/*
 * Wrapper message whose only field is a repeated list of UnionLevelData at tag 2.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace torvatra
{
	[Serializable, ProtoContract(Name = @"UnionLevelDataList")]
	public class UnionLevelDataList : IExtensible
	{
		/// <summary>
		/// Nothing here sorts or removes duplicate entries, so two items with the same level both
		/// survive a round trip in their given order.
		/// </summary>
		private readonly List<UnionLevelData> _LevelDataList = new List<UnionLevelData>();
		[ProtoMember(2, Name = @"LevelDataList", DataFormat = DataFormat.Default)]
		public List<UnionLevelData> LevelDataList
		{
			get { return _LevelDataList; }
		}
		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

}
