/*
 * One page of union rankings in reply: Count at tag 2, AllCount at tag 3, and
 * StudentUnionRankingInfo entries repeated at tag 4.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace torvatra
{
	[Serializable, ProtoContract(Name = @"ResGetStudentUnionRank")]
	public class ResGetStudentUnionRank : IExtensible
	{
		private int _Count;
		/// <summary>
		/// Count is a plain field kept apart from UnionRankingList.Count, and nothing here keeps
		/// the two equal.
		/// </summary>
		[ProtoMember(2, IsRequired = true, Name = @"Count", DataFormat = DataFormat.TwosComplement)]
		public int Count
		{
			get { return _Count; }
			
			set { _Count = value; }
		}
		private int _AllCount;
		[ProtoMember(3, IsRequired = true, Name = @"AllCount", DataFormat = DataFormat.TwosComplement)]
		public int AllCount
		{
			get { return _AllCount; }
			
			set { _AllCount = value; }
		}
		/// <summary>
		/// A getter-only list: callers fill it with Add, and merging data into an existing instance
		/// appends to it rather than replacing it.
		/// </summary>
		private readonly List<StudentUnionRankingInfo> _UnionRankingList = new List<StudentUnionRankingInfo>();
		[ProtoMember(4, Name = @"UnionRankingList", DataFormat = DataFormat.Default)]
		public List<StudentUnionRankingInfo> UnionRankingList
		{
			get { return _UnionRankingList; }
		}
		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

}
