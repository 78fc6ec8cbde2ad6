/*
 * Protobuf-net contracts for tasks: pushes that add a task or update its count, state and class,
 * and request/reply pairs for accepting a task and taking its award. Requests carry only a TaskID
 * at field 2, and replies add an iRet code at field 1 with a per-reply enum. Most fields are
 * required and always written. ResTakeTaskAward's IsHide and TaskClass are optional and omitted
 * when they equal their declared defaults, using the DefaultValue attribute from
 * System.ComponentModel.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
namespace torvatra
{
	#region PshAddTask
	[ProtoContract(Name="PshAddTask")]
	[Serializable]
	public class PshAddTask : IExtensible
	{
		
		/// <summary>
		/// Null until assigned. The task travels as a length-prefixed ClientTaskInfo sub-message
		/// under field 2.
		/// </summary>
		private ClientTaskInfo _taskInfo = null;
		
		private IExtension extensionObject;
		[ProtoMember(2, IsRequired=true, Name="taskInfo", DataFormat=DataFormat.Default)]
		public ClientTaskInfo taskInfo
		{
			get
			{
				return this._taskInfo;
			}
			set
			{
				this._taskInfo = value;
			}
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
    }
    #endregion
    #region PshUpdateTaskCount
    [ProtoContract(Name="PshUpdateTaskCount")]
	[Serializable]
	public class PshUpdateTaskCount : IExtensible
	{
		
		private int _TaskID = 0;
		
		private int _TaskCount = 0;
		
		/// <summary>
		/// No initializer, so this and _TaskClass hold their enums' zero value until set. Both are
		/// written as varints under fields 4 and 5.
		/// </summary>
		private enTaskState _TaskState;
		
		private enTaskClass _TaskClass;
		
		private IExtension extensionObject;
		[ProtoMember(2, IsRequired=true, Name="TaskID", DataFormat=DataFormat.TwosComplement)]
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
		[ProtoMember(3, IsRequired=true, Name="TaskCount", DataFormat=DataFormat.TwosComplement)]
		public int TaskCount
		{
			get
			{
				return this._TaskCount;
			}
			set
			{
				this._TaskCount = value;
			}
		}
		[ProtoMember(4, IsRequired=true, Name="TaskState", DataFormat=DataFormat.TwosComplement)]
		public enTaskState TaskState
		{
			get
			{
				return this._TaskState;
			}
			set
			{
				this._TaskState = value;
			}
		}
		[ProtoMember(5, IsRequired=true, Name="TaskClass", DataFormat=DataFormat.TwosComplement)]
		public enTaskClass TaskClass
		{
			get
			{
				return this._TaskClass;
			}
			set
			{
				this._TaskClass = value;
			}
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
    }
    #endregion
    #region ReqAcceptTask
    [ProtoContract(Name="ReqAcceptTask")]
	[Serializable]
	public class ReqAcceptTask : IExtensible
	{
		
		private int _TaskID = 0;
		
		private IExtension extensionObject;
		[ProtoMember(2, IsRequired=true, Name="TaskID", DataFormat=DataFormat.TwosComplement)]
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

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
    }
    #endregion
    #region ResAcceptTask
    [ProtoContract(Name="ResAcceptTask")]
	[Serializable]
	public class ResAcceptTask : IExtensible
	{
		
		/// <summary>
		/// Starts at OK, and the required field writes that 0 even when it is never changed.
		/// </summary>
		private ResAcceptTask.enRetCode _iRet = ResAcceptTask.enRetCode.enRetCode_OK;
		
		private int _TaskID = 0;
		
		private IExtension extensionObject;
		[ProtoMember(1, IsRequired=true, Name="iRet", DataFormat=DataFormat.TwosComplement)]
		public ResAcceptTask.enRetCode iRet
		{
			get
			{
				return this._iRet;
			}
			set
			{
				this._iRet = value;
			}
		}
		[ProtoMember(2, IsRequired=true, Name="TaskID", DataFormat=DataFormat.TwosComplement)]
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

		/// <summary>
		/// The reply distinguishes only OK (0) and Fail (1), with no further reason code.
		/// </summary>
		[ProtoContract(Name="enRetCode")]
		public enum enRetCode
		{
			[ProtoEnum(Name="enRetCode_OK", Value=0)]
			enRetCode_OK = 0,
			[ProtoEnum(Name="enRetCode_Fail", Value=1)]
			enRetCode_Fail = 1
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
    }
    #endregion
    #region ReqTakeTaskAward
    /// <summary>
    /// Has the same single required TaskID at field 2 as ReqAcceptTask, so for a given ID the two
    /// bodies are byte-identical and nothing in the body tells them apart.
    /// </summary>
    [ProtoContract(Name="ReqTakeTaskAward")]
	[Serializable]
	public class ReqTakeTaskAward : IExtensible
	{
		
		private int _TaskID = 0;
		
		private IExtension extensionObject;
		[ProtoMember(2, IsRequired=true, Name="TaskID", DataFormat=DataFormat.TwosComplement)]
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

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
    }
    #endregion
    #region ResTakeTaskAward
    [ProtoContract(Name="ResTakeTaskAward")]
	[Serializable]
	public class ResTakeTaskAward : IExtensible
	{
		
		private ResTakeTaskAward.enRetCode _iRet = ResTakeTaskAward.enRetCode.enRetCode_OK;
		
		private int _TaskID = 0;
		
		/// <summary>
		/// The field and its DefaultValue both start at false. Protobuf-net skips writing a field
		/// that equals its DefaultValue and leaves it untouched when it is absent on read, so this
		/// initializer is what a reader gets.
		/// </summary>
		private bool _IsHide = false;
		
		/// <summary>
		/// Must equal the DefaultValue on TaskClass below. A sender holding enTaskClass_Everyday
		/// writes nothing, and the reader keeps this initializer.
		/// </summary>
		private enTaskClass _TaskClass = enTaskClass.enTaskClass_Everyday;
		
		private IExtension extensionObject;
		[ProtoMember(1, IsRequired=true, Name="iRet", DataFormat=DataFormat.TwosComplement)]
		public ResTakeTaskAward.enRetCode iRet
		{
			get
			{
				return this._iRet;
			}
			set
			{
				this._iRet = value;
			}
		}
		[ProtoMember(2, IsRequired=true, Name="TaskID", DataFormat=DataFormat.TwosComplement)]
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
		/// <summary>
		/// Optional: at the default false the field is left out, so a true flag is the only case
		/// that costs bytes.
		/// </summary>
		[ProtoMember(3, IsRequired=false, Name="IsHide", DataFormat=DataFormat.Default), DefaultValue(false)]
		public bool IsHide
		{
			get
			{
				return this._IsHide;
			}
			set
			{
				this._IsHide = value;
			}
		}
		/// <summary>
		/// Numbered 5, and this class has no field 4. The number, not the member's position, must
		/// match the peer.
		/// </summary>
		[ProtoMember(5, IsRequired=false, Name="TaskClass", DataFormat=DataFormat.TwosComplement), DefaultValue(enTaskClass.enTaskClass_Everyday)]
		public enTaskClass TaskClass
		{
			get
			{
				return this._TaskClass;
			}
			set
			{
				this._TaskClass = value;
			}
		}

		/// <summary>
		/// Codes 0 to 5 run without gaps. NoFinish, HaveTaked, NoPacketSpace and NoTask each have
		/// their own number, so callers can tell these refusals apart from a plain Fail.
		/// </summary>
		[ProtoContract(Name="enRetCode")]
		public enum enRetCode
		{
			[ProtoEnum(Name="enRetCode_OK", Value=0)]
			enRetCode_OK = 0,
			[ProtoEnum(Name="enRetCode_Fail", Value=1)]
			enRetCode_Fail = 1,
			[ProtoEnum(Name="enRetCode_NoFinish", Value=2)]
			enRetCode_NoFinish = 2,
			[ProtoEnum(Name="enRetCode_HaveTaked", Value=3)]
			enRetCode_HaveTaked = 3,
			[ProtoEnum(Name="enRetCode_NoPacketSpace", Value=4)]
			enRetCode_NoPacketSpace = 4,
			[ProtoEnum(Name="enRetCode_NoTask", Value=5)]
			enRetCode_NoTask = 5
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
    }
    #endregion
}
