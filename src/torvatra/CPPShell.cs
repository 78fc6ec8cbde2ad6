/*
 * Defines protobuf-net message contracts for stored records: buffer entries and their container,
 * an attachment list, home build data, and task entries with their container. Scalar values sit
 * behind plain get/set properties. Lists are readonly fields exposed by getter only, so reading a
 * message fills the existing list instead of replacing it. The containers hold lists of the entry
 * types, so each entry is written as an embedded message under one repeated tag. Every class keeps
 * a lazily created extension object, so fields with tags the contract does not declare survive a
 * read and a later write.
 */
namespace torvatra
{
	/// <summary>
	/// Field tags here start at 2. Each value is identified on the wire by its tag number, not by
	/// the property name or order, so changing a number stops stored data from being read back into
	/// that property.
	/// </summary>
	[global::System.Serializable, ProtoBuf.ProtoContract(Name="DB_BufferInfo")]
	public class DB_BufferInfo : ProtoBuf.IExtensible
	{
		
		private int _BufferID;
		
		private uint _BeginTime;
		
		private int _EffectTime;
		/// <summary>
		/// Holds fields read with tags this contract does not declare. It stays null until
		/// GetExtensionObject is called with createIfMissing true.
		/// </summary>
		private ProtoBuf.IExtension extensionObject;
		public DB_BufferInfo()
		{
		}
		
		/// <summary>
		/// Implemented explicitly, so it can only be reached through an IExtensible reference,
		/// which is how protobuf-net calls it while reading and writing.
		/// </summary>
		ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
		
		/// <summary>
		/// IsRequired=true makes the value be written even when it is 0. TwosComplement encodes it
		/// as a varint, so a negative value such as -1 takes ten bytes.
		/// </summary>
		[ProtoBuf.ProtoMember(2, IsRequired=true, Name="BufferID", DataFormat=ProtoBuf.DataFormat.TwosComplement)]
		public int BufferID
		{
			get
			{
				return this._BufferID;
			}
			set
			{
				this._BufferID = value;
			}
		}
		
		/// <summary>
		/// Unsigned, so the varint has no sign extension. For example, 300 encodes in two bytes.
		/// </summary>
		[ProtoBuf.ProtoMember(3, IsRequired=true, Name="BeginTime", DataFormat=ProtoBuf.DataFormat.TwosComplement)]
		public uint BeginTime
		{
			get
			{
				return this._BeginTime;
			}
			set
			{
				this._BeginTime = value;
			}
		}
		
		[ProtoBuf.ProtoMember(4, IsRequired=true, Name="EffectTime", DataFormat=ProtoBuf.DataFormat.TwosComplement)]
		public int EffectTime
		{
			get
			{
				return this._EffectTime;
			}
			set
			{
				this._EffectTime = value;
			}
		}
	}
	
	[global::System.Serializable, ProtoBuf.ProtoContract(Name="DB_BufferData")]
	public class DB_BufferData : ProtoBuf.IExtensible
	{
		private ProtoBuf.IExtension extensionObject;
		/// <summary>
		/// Readonly and created here, so bufferList never returns null, and entries read from a
		/// message are appended to this same instance.
		/// </summary>
		private readonly System.Collections.Generic.List<DB_BufferInfo> _bufferList = new System.Collections.Generic.List<DB_BufferInfo>();
		public DB_BufferData()
		{
		}
		
		ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
		/// <summary>
		/// There is no setter, so the list is filled in place. Entries already in it when reading
		/// starts stay ahead of the ones read.
		/// </summary>
		[ProtoBuf.ProtoMember(2, DataFormat=ProtoBuf.DataFormat.Default, Name="bufferList")]
		public System.Collections.Generic.List<DB_BufferInfo> bufferList
		{
			get
			{
				return this._bufferList;
			}
		}
	}
	
	/// <summary>
	/// Same pattern as DB_BufferData, except that the list travels under tag 9 instead of 2.
	/// </summary>
	[global::System.Serializable, ProtoBuf.ProtoContract(Name="DB_Attachment")]
	public class DB_Attachment : ProtoBuf.IExtensible
	{
		private ProtoBuf.IExtension extensionObject;
		private readonly System.Collections.Generic.List<AttachmentInfo> _attachmentList = new System.Collections.Generic.List<AttachmentInfo>();
		public DB_Attachment()
		{
		}
		
		ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
		[ProtoBuf.ProtoMember(9, DataFormat=ProtoBuf.DataFormat.Default, Name="attachmentList")]
		public System.Collections.Generic.List<AttachmentInfo> attachmentList
		{
			get
			{
				return this._attachmentList;
			}
		}
	}
	
	[global::System.Serializable, ProtoBuf.ProtoContract(Name="DB_HomeData")]
	public class DB_HomeData : ProtoBuf.IExtensible
	{
		private ProtoBuf.IExtension extensionObject;
		private readonly System.Collections.Generic.List<ClientObjectData> _homeBuildData = new System.Collections.Generic.List<ClientObjectData>();
		public DB_HomeData()
		{
		}
		
		ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
		[ProtoBuf.ProtoMember(2, DataFormat=ProtoBuf.DataFormat.Default, Name="homeBuildData")]
		public System.Collections.Generic.List<ClientObjectData> homeBuildData
		{
			get
			{
				return this._homeBuildData;
			}
		}
	}
	
	/// <summary>
	/// Unlike DB_BufferInfo, every member here is optional with a DefaultValue of 0. A 0 is left
	/// out when writing and reads back as 0, because that is each field's initial value.
	/// </summary>
	[global::System.Serializable, ProtoBuf.ProtoContract(Name="DB_UnionTaskInfo")]
	public class DB_UnionTaskInfo : ProtoBuf.IExtensible
	{		
		private int _TaskID;		
		private int _ReceiveNum;		
		private uint _CDTime;		
		private int _State;		
		private int _Count;
		private ProtoBuf.IExtension extensionObject;
		public DB_UnionTaskInfo()
		{
		}
		
		ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
		
		[global::System.ComponentModel.DefaultValue(0), ProtoBuf.ProtoMember(2, IsRequired=false, Name="TaskID", DataFormat=ProtoBuf.DataFormat.TwosComplement)]
		public int TaskID
		{
			get
			{
				return this._TaskID;
			}
			set
			{
				this._TaskID = value;
			}
		}
		
		[global::System.ComponentModel.DefaultValue(0), ProtoBuf.ProtoMember(3, IsRequired=false, Name="ReceiveNum", DataFormat=ProtoBuf.DataFormat.TwosComplement)]
		public int ReceiveNum
		{
			get
			{
				return this._ReceiveNum;
			}
			set
			{
				this._ReceiveNum = value;
			}
		}
		
		[global::System.ComponentModel.DefaultValue(0L), ProtoBuf.ProtoMember(4, IsRequired=false, Name="CDTime", DataFormat=ProtoBuf.DataFormat.TwosComplement)]
		public uint CDTime
		{
			get
			{
				return this._CDTime;
			}
			set
			{
				this._CDTime = value;
			}
		}
		
		[global::System.ComponentModel.DefaultValue(0), ProtoBuf.ProtoMember(5, IsRequired=false, Name="State", DataFormat=ProtoBuf.DataFormat.TwosComplement)]
		public int State
		{
			get
			{
				return this._State;
			}
			set
			{
				this._State = value;
			}
		}
		
		[global::System.ComponentModel.DefaultValue(0), ProtoBuf.ProtoMember(6, IsRequired=false, Name="Count", DataFormat=ProtoBuf.DataFormat.TwosComplement)]
		public int Count
		{
			get
			{
				return this._Count;
			}
			set
			{
				this._Count = value;
			}
		}
	}
	
	[global::System.Serializable, ProtoBuf.ProtoContract(Name="DB_UnionTaskData")]
	public class DB_UnionTaskData : ProtoBuf.IExtensible
	{
		private ProtoBuf.IExtension extensionObject;
		private readonly global::System.Collections.Generic.List<DB_UnionTaskInfo> _taskList = new global::System.Collections.Generic.List<DB_UnionTaskInfo>();
		
		/// <summary>
		/// A 0 here is omitted from the output. The scalar takes tag 2, so the task list uses tag
		/// 3.
		/// </summary>
		private uint _LastRestTaskTime;
		public DB_UnionTaskData()
		{
		}
		
		ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
		
		[global::System.ComponentModel.DefaultValue(0L), ProtoBuf.ProtoMember(2, IsRequired=false, Name="LastRestTaskTime", DataFormat=ProtoBuf.DataFormat.TwosComplement)]
		public uint LastRestTaskTime
		{
			get
			{
				return this._LastRestTaskTime;
			}
			set
			{
				this._LastRestTaskTime = value;
			}
		}
		/// <summary>
		/// Each DB_UnionTaskInfo entry is written as an embedded message under tag 3. An empty list
		/// writes nothing for this tag.
		/// </summary>
		[ProtoBuf.ProtoMember(3, DataFormat=ProtoBuf.DataFormat.Default, Name="taskList")]
		public global::System.Collections.Generic.List<DB_UnionTaskInfo> taskList
		{
			get
			{
				return this._taskList;
			}
		}
	}
}
