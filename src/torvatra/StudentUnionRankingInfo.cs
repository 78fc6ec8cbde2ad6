/*
 * A summary row for one union: rank, ID, emblem, name, level, member count, recruiting state,
 * honor total, chairman and notice at tags 2 to 11. It is the element type of
 * ResGetStudentUnionRank.UnionRankingList and ResSearchUnion.theUnion. All ten fields are
 * required, so each one is written even at its default value.
 */
using System;
using ProtoBuf;

namespace torvatra
{
	[Serializable, ProtoContract(Name = @"StudentUnionRankingInfo")]
	public class StudentUnionRankingInfo : IExtensible
	{
		/// <summary>
		/// enUnionState has two values, and 0 (Recruit) is what a fresh object holds.
		/// </summary>
		[ProtoContract(Name = @"enUnionState")]
		public enum enUnionState
		{
			[ProtoEnum(Name = @"enUnionState_Recruit", Value = 0)]
			enUnionState_Recruit = 0,
			[ProtoEnum(Name = @"enUnionState_UnRecruit", Value = 1)]
			enUnionState_UnRecruit = 1
		}

		private int _rank;
		[ProtoMember(2, IsRequired = true, Name = @"rank", DataFormat = DataFormat.TwosComplement)]
		public int rank
		{
			get { return _rank; }
			
			set { _rank = value; }
		}
		private uint _unionID;
		/// <summary>
		/// unionID is uint here, while the other messages use ulong for union IDs, so assigning one
		/// of those needs an explicit cast.
		/// </summary>
		[ProtoMember(3, IsRequired = true, Name = @"unionID", DataFormat = DataFormat.TwosComplement)]
		public uint unionID
		{
			get { return _unionID; }
			
			set { _unionID = value; }
		}
		private int _emblemID;
		[ProtoMember(4, IsRequired = true, Name = @"emblemID", DataFormat = DataFormat.TwosComplement)]
		public int emblemID
		{
			get { return _emblemID; }
			
			set { _emblemID = value; }
		}
		private string _unionName;
		/// <summary>
		/// Strings are written as length-prefixed UTF-8.
		/// </summary>
		[ProtoMember(5, IsRequired = true, Name = @"unionName", DataFormat = DataFormat.Default)]
		public string unionName
		{
			get { return _unionName; }
			
			set { _unionName = value; }
		}
		private int _level;
		[ProtoMember(6, IsRequired = true, Name = @"level", DataFormat = DataFormat.TwosComplement)]
		public int level
		{
			get { return _level; }
			
			set { _level = value; }
		}
		private int _memberNum;
		[ProtoMember(7, IsRequired = true, Name = @"memberNum", DataFormat = DataFormat.TwosComplement)]
		public int memberNum
		{
			get { return _memberNum; }
			
			set { _memberNum = value; }
		}
		private StudentUnionRankingInfo.enUnionState _state;
		/// <summary>
		/// Written as its integer, 0 or 1.
		/// </summary>
		[ProtoMember(8, IsRequired = true, Name = @"state", DataFormat = DataFormat.TwosComplement)]
		public StudentUnionRankingInfo.enUnionState state
		{
			get { return _state; }
			
			set { _state = value; }
		}
		private ulong _honorTotal;
		/// <summary>
		/// honorTotal is a ulong varint, so small totals stay short: 100 fits in one byte, while
		/// 300 takes two.
		/// </summary>
		[ProtoMember(9, IsRequired = true, Name = @"honorTotal", DataFormat = DataFormat.TwosComplement)]
		public ulong honorTotal
		{
			get { return _honorTotal; }
			
			set { _honorTotal = value; }
		}
		private string _chairman;
		[ProtoMember(10, IsRequired = true, Name = @"chairman", DataFormat = DataFormat.Default)]
		public string chairman
		{
			get { return _chairman; }
			
			set { _chairman = value; }
		}
		private string _notice;
		/// <summary>
		/// notice follows chairman at tag 11, the highest tag in this class.
		/// </summary>
		[ProtoMember(11, IsRequired = true, Name = @"notice", DataFormat = DataFormat.Default)]
		public string notice
		{
			get { return _notice; }
			
			set { _notice = value; }
		}
		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

}
