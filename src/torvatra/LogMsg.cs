/*
 * Defines the protobuf-net message for one log entry: an operation code, an unsigned time value,
 * an operator name, a level, a contribution amount, a duty and a task name. Each property is
 * matched on the wire by the tag number in its ProtoMember attribute, not by its name or order.
 * Both ends must agree on those numbers. All seven members are required, so numeric fields are
 * written even when they hold zero. Tags this contract does not declare are kept in the extension
 * object and written back out.
 */
using System;
using ProtoBuf;

namespace torvatra
{    
	[global::ProtoBuf.ProtoContract(Name=@"LogMsg")]
	[Serializable]
	public class LogMsg : global::ProtoBuf.IExtensible
	{
		public LogMsg() {}
		
		private LogMsg.enOperation _iOper;
		/// <summary>
		/// Tag 1 carries the enum's integer value as a varint, so only the numbers declared in
		/// enOperation below mean the same thing to both ends.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"iOper", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public LogMsg.enOperation iOper
		{
			get { return _iOper; }
			set { _iOper = value; }
		}
		/// <summary>
		/// Unsigned 32-bit, covering 0 to 4294967295, and written as a plain varint, so small
		/// values take few bytes.
		/// </summary>
		private uint _logTime;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"logTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint logTime
		{
			get { return _logTime; }
			set { _logTime = value; }
		}
		private string _operName;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"operName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string operName
		{
			get { return _operName; }
			set { _operName = value; }
		}
		private uint _curLevel;
		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"curLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint curLevel
		{
			get { return _curLevel; }
			set { _curLevel = value; }
		}
		private ulong _contribution;
		[global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"contribution", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public ulong contribution
		{
			get { return _contribution; }
			set { _contribution = value; }
		}
		private enUnionDuty _duty;
		[global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"duty", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public enUnionDuty duty
		{
			get { return _duty; }
			set { _duty = value; }
		}
		private string _taskName;
		[global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"taskName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string taskName
		{
			get { return _taskName; }
			set { _taskName = value; }
		}
		
		/// <summary>
		/// ProtoEnum fixes each member's wire value. Renumbering a member changes the meaning of
		/// every entry already stored or sent.
		/// </summary>
		[global::ProtoBuf.ProtoContract(Name=@"enOperation")]
		public enum enOperation
		{
			
			[global::ProtoBuf.ProtoEnum(Name=@"enCreate", Value=0)]
			enCreate = 0,
			[global::ProtoBuf.ProtoEnum(Name=@"enEditNotice", Value=1)]
			enEditNotice = 1,
			[global::ProtoBuf.ProtoEnum(Name=@"enUpLevel", Value=2)]
			enUpLevel = 2,
			[global::ProtoBuf.ProtoEnum(Name=@"enDonate", Value=3)]
			enDonate = 3,
			[global::ProtoBuf.ProtoEnum(Name=@"enUpDuty", Value=4)]
			enUpDuty = 4,
			[global::ProtoBuf.ProtoEnum(Name=@"enUpViceChairman", Value=5)]
			enUpViceChairman = 5,
			[global::ProtoBuf.ProtoEnum(Name=@"enDownMember", Value=6)]
			enDownMember = 6,
			[global::ProtoBuf.ProtoEnum(Name=@"enRemoveMember", Value=7)]
			enRemoveMember = 7,
			[global::ProtoBuf.ProtoEnum(Name=@"enChangeChairman", Value=8)]
			enChangeChairman = 8,
			[global::ProtoBuf.ProtoEnum(Name=@"enAddMember", Value=9)]
			enAddMember = 9,
			[global::ProtoBuf.ProtoEnum(Name=@"enQuitMember", Value=10)]
			enQuitMember = 10,
			[global::ProtoBuf.ProtoEnum(Name=@"enFinishTask", Value=11)]
			enFinishTask = 11
		}
		
		/// <summary>
		/// Holds fields the contract does not declare. GetExtensionObject creates it only when
		/// createIfMissing is true; otherwise the result may be null.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
