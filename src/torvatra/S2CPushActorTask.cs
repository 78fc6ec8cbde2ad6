/*
 * Declares the protobuf-net contracts for task lists. ClientTaskInfo describes one task with
 * numeric ids, two strings, two enum-typed fields and a pair of counters. ClientTaskData carries a
 * repeated list of them at tag 2. Every ClientTaskInfo member is required and numbered from tag 2
 * to 11, and both types preserve unknown tags in an extension object.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace torvatra
{
	/// <summary>
	/// TaskID sits at tag 2 and the following members take tags 3 to 11 in declaration order.
	/// Changing any of these numbers changes the wire format.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="ClientTaskInfo")]
	public class ClientTaskInfo : IExtensible
	{
		
		private int _TaskID;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name="TaskID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int TaskID
		{
			get { return this._TaskID; }
			set { this._TaskID = value; }
		}
		private string _TaskName;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name="TaskName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string TaskName
		{
			get { return this._TaskName; }
			set { this._TaskName = value; }
		}
		/// <summary>
		/// TaskClass and TaskState are enums written as varints of their underlying integers, so
		/// renumbering members of enTaskClass or enTaskState changes what is sent.
		/// </summary>
		private enTaskClass _TaskClass;
		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name="TaskClass", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public enTaskClass TaskClass
		{
			get { return this._TaskClass; }
			set { this._TaskClass = value; }
		}
		private string _TaskDesc;
		[global::ProtoBuf.ProtoMember(5, IsRequired = true, Name="TaskDesc", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string TaskDesc
		{
			get { return this._TaskDesc; }
			set { this._TaskDesc = value; }
		}
		private int _AwardID;
		[global::ProtoBuf.ProtoMember(6, IsRequired = true, Name="AwardID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int AwardID
		{
			get { return this._AwardID; }
			set { this._AwardID = value; }
		}
		private int _TaskIcon;
		[global::ProtoBuf.ProtoMember(7, IsRequired = true, Name="TaskIcon", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int TaskIcon
		{
			get { return this._TaskIcon; }
			set { this._TaskIcon = value; }
		}
		private enTaskState _TaskState;
		[global::ProtoBuf.ProtoMember(8, IsRequired = true, Name="TaskState", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public enTaskState TaskState
		{
			get { return this._TaskState; }
			set { this._TaskState = value; }
		}
		/// <summary>
		/// TaskCount and TaskAllCount are independent ints. Nothing here enforces that the first
		/// stays within the second, so a task with 3 of 5 done is carried simply as 3 and 5.
		/// </summary>
		private int _TaskCount;
		[global::ProtoBuf.ProtoMember(9, IsRequired = true, Name="TaskCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int TaskCount
		{
			get { return this._TaskCount; }
			set { this._TaskCount = value; }
		}
		private int _TaskAllCount;
		[global::ProtoBuf.ProtoMember(10, IsRequired = true, Name="TaskAllCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int TaskAllCount
		{
			get { return this._TaskAllCount; }
			set { this._TaskAllCount = value; }
		}
		private int _indexFunc;
		[global::ProtoBuf.ProtoMember(11, IsRequired = true, Name="indexFunc", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int indexFunc
		{
			get { return this._indexFunc; }
			set { this._indexFunc = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="ClientTaskData")]
	public class ClientTaskData : IExtensible
	{
		
		/// <summary>
		/// A read-only, never-null list at tag 2. When no tasks are present, nothing is written for
		/// this field.
		/// </summary>
		private readonly List<ClientTaskInfo> _TaskList = new List<ClientTaskInfo>();
		[global::ProtoBuf.ProtoMember(2, Name="TaskList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<ClientTaskInfo> TaskList
		{
			get { return this._TaskList; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
