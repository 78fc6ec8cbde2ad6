/*
 * Protobuf-net message contracts for a random learning award. LearningRandomAwardInfo pairs a kind
 * code with an amount. ResRandomLearningAwardData carries a list of those entries plus a chance
 * count, and ReqUpdateRandomLearningAwardData sends a single chance value. Each class implements
 * IExtensible, so fields it does not declare are kept on read and written back out.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
namespace torvatra
{
	[Serializable, ProtoContract(Name="LearningRandomAwardInfo")]
	public class LearningRandomAwardInfo : IExtensible
	{
		
		/// <summary>
		/// Holds the enum's zero value until assigned, while the named members start at 1.
		/// </summary>
		private LearningRandomAwardInfo.enRetEnum _iRet;
		
		private int _Value = 0;
		
		private IExtension extensionObject;
		/// <summary>
		/// Only the field number and wire format reach the wire, and Name appears in generated
		/// schemas. Renaming is harmless on the wire, but renumbering breaks peers.
		/// </summary>
		[ProtoMember(1, IsRequired=true, Name="iRet", DataFormat=DataFormat.TwosComplement)]
		public LearningRandomAwardInfo.enRetEnum iRet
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

        [ProtoMember(2, IsRequired = true, Name = "Value", DataFormat = DataFormat.TwosComplement)]
        public int Value
        {
            get
            {
                return this._Value;
            }
            set
            {
                this._Value = value;
            }
        }

		[ProtoContract(Name="enRetEnum")]
		public enum enRetEnum
		{
			[ProtoEnum(Name="enRetEnum_Gold", Value=1)]
			enRetEnum_Gold = 1,
			[ProtoEnum(Name="enRetEnum_Item", Value=2)]
			enRetEnum_Item = 2
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
    }

    [ProtoContract(Name="ResRandomLearningAwardData")]
	[Serializable]
	public class ResRandomLearningAwardData : IExtensible
	{
		
		/// <summary>
		/// Readonly and get-only, so protobuf-net appends decoded elements to this instance. Each
		/// element is written as its own length-prefixed entry under field 1, and an empty list
		/// writes nothing.
		/// </summary>
		private readonly List<LearningRandomAwardInfo> _InfoList = new List<LearningRandomAwardInfo>();
		
		private int _chance = 0;
		
		private IExtension extensionObject;
		[ProtoMember(1, Name="InfoList", DataFormat=DataFormat.Default)]
		public List<LearningRandomAwardInfo> InfoList
		{
			get
			{
				return this._InfoList;
			}
		}

        [ProtoMember(2, IsRequired = true, Name = "chance", DataFormat = DataFormat.TwosComplement)]
        public int chance
        {
            get
            {
                return this._chance;
            }
            set
            {
                this._chance = value;
            }
        }

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
    }

	[ProtoContract(Name="ReqUpdateRandomLearningAwardData")]
	[Serializable]
	public class ReqUpdateRandomLearningAwardData : IExtensible
	{
		
		private int _ChanceValue = 0;
		
		private IExtension extensionObject;

        /// <summary>
        /// Numbered 2 with nothing at 1. Field numbers only need to be unique and agree with the
        /// peer.
        /// </summary>
        [ProtoMember(2, IsRequired = true, Name = "ChanceValue", DataFormat = DataFormat.TwosComplement)]
        public int ChanceValue
        {
            get
            {
                return this._ChanceValue;
            }
            set
            {
                this._ChanceValue = value;
            }
        }

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
    }
}
