/*
 * Protobuf-net contracts for skill traffic: an upgrade request and its reply, a use request and
 * its reply, and PshUseSkill, which carries actor, skill and level. Replies lead with an iRet code
 * at field 1 whose nested enum differs per reply, so the same number means different outcomes in
 * ResUpgradeSkill and ResUseSkill. All fields are marked required, so protobuf-net writes them
 * even when they hold 0. Field numbers, not member names, must agree with the other side.
 */
using System;
using ProtoBuf;
namespace torvatra
{
	#region ReqUpgradeSkill
	[Serializable, ProtoContract(Name="ReqUpgradeSkill")]
	public class ReqUpgradeSkill : IExtensible
	{
		
		private int _SkillID = 0;
		
		private int _Level = 0;
		
		/// <summary>
		/// Backing store for unknown fields, created lazily by Extensible.GetExtensionObject only
		/// when createIfMissing is true. A message with no unknown data keeps it null.
		/// </summary>
		private IExtension extensionObject;
		/// <summary>
		/// Numbering starts at 2 here. TwosComplement writes a plain varint, so SkillID 300 takes
		/// two bytes while any negative int takes ten.
		/// </summary>
		[ProtoMember(2, IsRequired=true, Name="SkillID", DataFormat=DataFormat.TwosComplement)]
		public int SkillID
		{
			get
			{
				return this._SkillID;
			}
			set
			{
				this._SkillID = value;
			}
		}
		/// <summary>
		/// ReqUpgradeSkill and ResUpgradeSkill share numbers 2 and 3 for SkillID and Level, and the
		/// reply adds iRet at 1.
		/// </summary>
		[ProtoMember(3, IsRequired=true, Name="Level", DataFormat=DataFormat.TwosComplement)]
		public int Level
		{
			get
			{
				return this._Level;
			}
			set
			{
				this._Level = value;
			}
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
    }
    #endregion
    #region ResUpgradeSkill
    [ProtoContract(Name="ResUpgradeSkill")]
	[Serializable]
	public class ResUpgradeSkill : IExtensible
	{
		
		/// <summary>
		/// Starts at OK, so a reply built without setting iRet reports success. Because the field
		/// is required, that 0 is still written.
		/// </summary>
		private ResUpgradeSkill.enRetCode _iRet = ResUpgradeSkill.enRetCode.enRetCode_OK;
		
		private int _SkillID = 0;
		
		private int _Level = 0;
		
		private IExtension extensionObject;

        [ProtoMember(1, IsRequired = true, Name = "iRet", DataFormat = DataFormat.TwosComplement)]
        public ResUpgradeSkill.enRetCode iRet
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

		[ProtoMember(2, IsRequired=true, Name="SkillID", DataFormat=DataFormat.TwosComplement)]
		public int SkillID
		{
			get
			{
				return this._SkillID;
			}
			set
			{
				this._SkillID = value;
			}
		}
		[ProtoMember(3, IsRequired=true, Name="Level", DataFormat=DataFormat.TwosComplement)]
		public int Level
		{
			get
			{
				return this._Level;
			}
			set
			{
				this._Level = value;
			}
		}

		/// <summary>
		/// Members carry explicit wire values that are not positions. 3 is not used here, so
		/// ActorLevelLimit is 4 and SkillLevelLimit is 5.
		/// </summary>
		[ProtoContract(Name="enRetCode")]
		public enum enRetCode
		{
			[ProtoEnum(Name="enRetCode_OK", Value=0)]
			enRetCode_OK = 0,
			[ProtoEnum(Name="enRetCode_Fail", Value=1)]
			enRetCode_Fail = 1,
			[ProtoEnum(Name="enRetCode_NoGold", Value=2)]
			enRetCode_NoGold = 2,
			[ProtoEnum(Name="enRetCode_ActorLevelLimit", Value=4)]
			enRetCode_ActorLevelLimit = 4,
			[ProtoEnum(Name="enRetCode_SkillLevelLimit", Value=5)]
			enRetCode_SkillLevelLimit = 5
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
    }
    #endregion

    #region ReqUseSkill
    [ProtoContract(Name = "ReqUseSkill")]
	[Serializable]
	public class ReqUseSkill : IExtensible
	{
		
		private int _RoomID = 0;
		
		/// <summary>
		/// A ulong varint takes up to ten bytes, and IDs at or above 2^63 reach that length.
		/// </summary>
		private ulong _SceneID = 0uL;
		
		private ulong _uidActor = 0uL;
		
		private int _SkillID = 0;
		
		private int _Level = 0;
		
		private IExtension extensionObject;


        /// <summary>
        /// RoomID, SceneID, uidActor, SkillID and Level occupy fields 1 through 5 in that order,
        /// and each is written even at 0.
        /// </summary>
        [ProtoMember(1, IsRequired=true, Name="RoomID", DataFormat=DataFormat.TwosComplement)]
		public int RoomID
		{
			get
			{
				return this._RoomID;
			}
			set
			{
				this._RoomID = value;
			}
		}
		[ProtoMember(2, IsRequired=true, Name="SceneID", DataFormat=DataFormat.TwosComplement)]
		public ulong SceneID
		{
			get
			{
				return this._SceneID;
			}
			set
			{
				this._SceneID = value;
			}
		}
		[ProtoMember(3, IsRequired=true, Name="uidActor", DataFormat=DataFormat.TwosComplement)]
		public ulong uidActor
		{
			get
			{
				return this._uidActor;
			}
			set
			{
				this._uidActor = value;
			}
		}
		[ProtoMember(4, IsRequired=true, Name="SkillID", DataFormat=DataFormat.TwosComplement)]
		public int SkillID
		{
			get
			{
				return this._SkillID;
			}
			set
			{
				this._SkillID = value;
			}
		}
		[ProtoMember(5, IsRequired=true, Name="Level", DataFormat=DataFormat.TwosComplement)]
		public int Level
		{
			get
			{
				return this._Level;
			}
			set
			{
				this._Level = value;
			}
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
    }
    #endregion
    #region ResUseSkill
    [ProtoContract(Name="ResUseSkill")]
	[Serializable]
	public class ResUseSkill : IExtensible
	{
		
		/// <summary>
		/// Defaults to OK. The codes here mean different things from ResUpgradeSkill's: for
		/// example, 2 is NoTarget here but NoGold there.
		/// </summary>
		private ResUseSkill.enRetCode _iRet = ResUseSkill.enRetCode.enRetCode_OK;
		
		private ulong _uidActor = 0uL;
		
		private int _SkillID = 0;
		
		private int _Level = 0;
		
		private IExtension extensionObject;
		[ProtoMember(1, IsRequired=true, Name="iRet", DataFormat=DataFormat.TwosComplement)]
		public ResUseSkill.enRetCode iRet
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
		[ProtoMember(2, IsRequired=true, Name="uidActor", DataFormat=DataFormat.TwosComplement)]
		public ulong uidActor
		{
			get
			{
				return this._uidActor;
			}
			set
			{
				this._uidActor = value;
			}
		}
		[ProtoMember(3, IsRequired=true, Name="SkillID", DataFormat=DataFormat.TwosComplement)]
		public int SkillID
		{
			get
			{
				return this._SkillID;
			}
			set
			{
				this._SkillID = value;
			}
		}
		[ProtoMember(4, IsRequired=true, Name="Level", DataFormat=DataFormat.TwosComplement)]
		public int Level
		{
			get
			{
				return this._Level;
			}
			set
			{
				this._Level = value;
			}
		}

		/// <summary>
		/// Six codes numbered 0 to 5 without gaps.
		/// </summary>
		[ProtoContract(Name="enRetCode")]
		public enum enRetCode
		{
			[ProtoEnum(Name="enRetCode_OK", Value=0)]
			enRetCode_OK = 0,
			[ProtoEnum(Name="enRetCode_Fail", Value=1)]
			enRetCode_Fail = 1,
			[ProtoEnum(Name="enRetCode_NoTarget", Value=2)]
			enRetCode_NoTarget = 2,
			[ProtoEnum(Name="enRetCode_NoSkill", Value=3)]
			enRetCode_NoSkill = 3,
			[ProtoEnum(Name="enRetCode_CDLimit", Value=4)]
			enRetCode_CDLimit = 4,
			[ProtoEnum(Name="enRetCode_NoEnergy", Value=5)]
			enRetCode_NoEnergy = 5
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
    }
    #endregion
    #region PshUseSkill
    /// <summary>
    /// Carries the same uidActor, SkillID and Level as ResUseSkill but without a result code. They
    /// are numbered 1 to 3 instead of 2 to 4, so the two bodies are not interchangeable on the
    /// wire.
    /// </summary>
    [ProtoContract(Name="PshUseSkill")]
	[Serializable]
	public class PshUseSkill : IExtensible
	{
		
		private ulong _uidActor = 0uL;
		
		private int _SkillID = 0;
		
		private int _Level = 0;
		
		private IExtension extensionObject;
		[ProtoMember(1, IsRequired=true, Name="uidActor", DataFormat=DataFormat.TwosComplement)]
		public ulong uidActor
		{
			get
			{
				return this._uidActor;
			}
			set
			{
				this._uidActor = value;
			}
		}
		[ProtoMember(2, IsRequired=true, Name="SkillID", DataFormat=DataFormat.TwosComplement)]
		public int SkillID
		{
			get
			{
				return this._SkillID;
			}
			set
			{
				this._SkillID = value;
			}
		}
		[ProtoMember(3, IsRequired=true, Name="Level", DataFormat=DataFormat.TwosComplement)]
		public int Level
		{
			get
			{
				return this._Level;
			}
			set
			{
				this._Level = value;
			}
		}

		/// <summary>
		/// Protobuf-net calls this with createIfMissing true when it reads fields not declared
		/// here, so they are stored. It calls it with false on write, so stored fields are
		/// re-emitted.
		/// </summary>
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
    }
    #endregion
}
