/*
 * Describes one task entry as carried in the task-info response: an id, name, description, icon
 * number, state, count, cooling time, award list, and current and total step counts. The
 * protobuf-net tags run from 2 to 11, and tag 1 is not declared. Every member except awardList is
 * required, so numeric fields are written even when zero. awardList is repeated and writes nothing
 * when empty.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace torvatra
{    
	[global::ProtoBuf.ProtoContract(Name=@"UnionTaskInfo")]
	[Serializable]
	public class UnionTaskInfo : global::ProtoBuf.IExtensible
	{
		public UnionTaskInfo() {}
		
		/// <summary>
		/// Signed task id written as a varint. It has the same int type that ReqReceiveMyUnionTask
		/// sends under its own TaskID.
		/// </summary>
		private int _TaskID;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"TaskID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int TaskID
		{
			get { return _TaskID; }
			set { _TaskID = value; }
		}
		private string _TaskName;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"TaskName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string TaskName
		{
			get { return _TaskName; }
			set { _TaskName = value; }
		}
		private string _TaskDesc;
		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"TaskDesc", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string TaskDesc
		{
			get { return _TaskDesc; }
			set { _TaskDesc = value; }
		}
		private int _TaskIcon;
		[global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"TaskIcon", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int TaskIcon
		{
			get { return _TaskIcon; }
			set { _TaskIcon = value; }
		}
		/// <summary>
		/// The enum default is enTaskState_Unreceived (0), so a freshly built entry reads as
		/// unreceived until TaskState is set.
		/// </summary>
		private UnionTaskInfo.enUnionTaskState _TaskState;
		[global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"TaskState", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public UnionTaskInfo.enUnionTaskState TaskState
		{
			get { return _TaskState; }
			set { _TaskState = value; }
		}
		private int _TaskCount;
		[global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"TaskCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int TaskCount
		{
			get { return _TaskCount; }
			set { _TaskCount = value; }
		}
		/// <summary>
		/// Signed int with no unit given in this class. A negative value would be sign-extended to
		/// ten bytes on the wire.
		/// </summary>
		private int _coolingTime;
		[global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"coolingTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int coolingTime
		{
			get { return _coolingTime; }
			set { _coolingTime = value; }
		}
		/// <summary>
		/// Getter-only and readonly, so awards are added to this instance, and deserialization
		/// appends to it rather than replacing it.
		/// </summary>
		private readonly List<ClientAwardInfo> _awardList = new List<ClientAwardInfo>();
		[global::ProtoBuf.ProtoMember(9, Name=@"awardList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<ClientAwardInfo> awardList
		{
			get { return _awardList; }
		}
		/// <summary>
		/// Nothing in this class relates TaskCurStep to TaskAllStep or keeps it within the total.
		/// Both are plain required ints.
		/// </summary>
		private int _TaskCurStep;
		[global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"TaskCurStep", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int TaskCurStep
		{
			get { return _TaskCurStep; }
			set { _TaskCurStep = value; }
		}
		private int _TaskAllStep;
		[global::ProtoBuf.ProtoMember(11, IsRequired = true, Name=@"TaskAllStep", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int TaskAllStep
		{
			get { return _TaskAllStep; }
			set { _TaskAllStep = value; }
		}
		
		[global::ProtoBuf.ProtoContract(Name=@"enUnionTaskState")]
		public enum enUnionTaskState
		{
			
			[global::ProtoBuf.ProtoEnum(Name=@"enTaskState_Unreceived", Value=0)]
			enTaskState_Unreceived = 0,
			[global::ProtoBuf.ProtoEnum(Name=@"enTaskState_Received", Value=1)]
			enTaskState_Received = 1,
			[global::ProtoBuf.ProtoEnum(Name=@"enTaskState_Finished", Value=2)]
			enTaskState_Finished = 2
		}
		
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
