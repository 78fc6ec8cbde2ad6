/*
 * Protobuf-net contracts for equipping and unequipping goods identified by a ulong uidGoods, with
 * each reply returning the same id alongside an iRet code. ReqManager carries a single command
 * string. uidGoods sits at field 3 in all four equip messages and iRet at 1 in the replies, so
 * none of them uses field 2. Every field is required and written even when zero.
 */
using System;
using ProtoBuf;
namespace torvatra
{
	#region ReqAddEquip
	[ProtoContract(Name="ReqAddEquip")]
	[Serializable]
	public class ReqAddEquip : IExtensible
	{
		
		/// <summary>
		/// 0 until set. As a required varint, a zero id still costs two bytes: one for the tag and
		/// one for the value.
		/// </summary>
		private ulong _uidGoods = 0uL;
		
		private IExtension extensionObject;
		[ProtoMember(3, IsRequired=true, Name="uidGoods", DataFormat=DataFormat.TwosComplement)]
		public ulong uidGoods
		{
			get
			{
				return this._uidGoods;
			}
			set
			{
				this._uidGoods = value;
			}
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
    }
    #endregion
    #region ResAddEquip
    [ProtoContract(Name="ResAddEquip")]
	[Serializable]
	public class ResAddEquip : IExtensible
	{
		
		private ResAddEquip.enRetCode _iRet = ResAddEquip.enRetCode.enRetCode_OK;
		
		private ulong _uidGoods = 0uL;
		
		private IExtension extensionObject;
		[ProtoMember(1, IsRequired=true, Name="iRet", DataFormat=DataFormat.TwosComplement)]
		public ResAddEquip.enRetCode iRet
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
		[ProtoMember(3, IsRequired=true, Name="uidGoods", DataFormat=DataFormat.TwosComplement)]
		public ulong uidGoods
		{
			get
			{
				return this._uidGoods;
			}
			set
			{
				this._uidGoods = value;
			}
		}

		/// <summary>
		/// Explicit wire values 0 to 5. NoSpace is 4 and NoGoods is 5, matching the same names in
		/// ResRemoveEquip.
		/// </summary>
		[ProtoContract(Name="enRetCode")]
		public enum enRetCode
		{
			[ProtoEnum(Name="enRetCode_OK", Value=0)]
			enRetCode_OK = 0,
			[ProtoEnum(Name="enRetCode_Fail", Value=1)]
			enRetCode_Fail = 1,
			[ProtoEnum(Name="enRetCode_LevelLimit", Value=2)]
			enRetCode_LevelLimit = 2,
			[ProtoEnum(Name="enRetCode_SexLimit", Value=3)]
			enRetCode_SexLimit = 3,
			[ProtoEnum(Name="enRetCode_NoSpace", Value=4)]
			enRetCode_NoSpace = 4,
			[ProtoEnum(Name="enRetCode_NoGoods", Value=5)]
			enRetCode_NoGoods = 5
		}

		/// <summary>
		/// Lets protobuf-net keep unknown fields on read and write them back, so a reply carrying
		/// extra fields survives a decode and re-encode here.
		/// </summary>
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
    }
    #endregion
    #region ReqRemoveEquip
    [ProtoContract(Name="ReqRemoveEquip")]
	[Serializable]
	public class ReqRemoveEquip : IExtensible
	{
		
		private ulong _uidGoods = 0uL;
		
		private IExtension extensionObject;
		[ProtoMember(3, IsRequired=true, Name="uidGoods", DataFormat=DataFormat.TwosComplement)]
		public ulong uidGoods
		{
			get
			{
				return this._uidGoods;
			}
			set
			{
				this._uidGoods = value;
			}
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
    }
    #endregion
    #region ResRemoveEquip
    [ProtoContract(Name="ResRemoveEquip")]
	[Serializable]
	public class ResRemoveEquip : IExtensible
	{
		
		/// <summary>
		/// Defaults to OK, like the add reply.
		/// </summary>
		private ResRemoveEquip.enRetCode _iRet = ResRemoveEquip.enRetCode.enRetCode_OK;
		
		private ulong _uidGoods = 0uL;
		
		private IExtension extensionObject;
		[ProtoMember(1, IsRequired=true, Name="iRet", DataFormat=DataFormat.TwosComplement)]
		public ResRemoveEquip.enRetCode iRet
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
		[ProtoMember(3, IsRequired=true, Name="uidGoods", DataFormat=DataFormat.TwosComplement)]
		public ulong uidGoods
		{
			get
			{
				return this._uidGoods;
			}
			set
			{
				this._uidGoods = value;
			}
		}

		/// <summary>
		/// Only 0, 1, 4 and 5 are defined. Each matches ResAddEquip's code of the same name, so the
		/// two replies agree on NoSpace and NoGoods.
		/// </summary>
		[ProtoContract(Name="enRetCode")]
		public enum enRetCode
		{
			[ProtoEnum(Name="enRetCode_OK", Value=0)]
			enRetCode_OK = 0,
			[ProtoEnum(Name="enRetCode_Fail", Value=1)]
			enRetCode_Fail = 1,
			[ProtoEnum(Name="enRetCode_NoSpace", Value=4)]
			enRetCode_NoSpace = 4,
			[ProtoEnum(Name="enRetCode_NoGoods", Value=5)]
			enRetCode_NoGoods = 5
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
    }
    #endregion
    #region ReqManager
    [ProtoContract(Name="ReqManager")]
	[Serializable]
	public class ReqManager : IExtensible
	{
		
		/// <summary>
		/// Null until assigned. A string is written as length-prefixed UTF-8, so its byte length,
		/// not its character count, sets the size.
		/// </summary>
		private string _strCmd = null;
		
		private IExtension extensionObject;
		/// <summary>
		/// Field 2 with no field 1. Nothing in this class checks or parses the command text.
		/// </summary>
		[ProtoMember(2, IsRequired=true, Name="strCmd", DataFormat=DataFormat.Default)]
		public string strCmd
		{
			get
			{
				return this._strCmd;
			}
			set
			{
				this._strCmd = value;
			}
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
    }
    #endregion
}
