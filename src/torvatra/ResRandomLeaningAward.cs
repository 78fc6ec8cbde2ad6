/*
 * Protobuf-net contracts for fetching a random learning award. ReqGetRandomLearningAward holds a
 * kind code and a value. ResGetRandomLearningAward returns a result code with a
 * ReqGetRandomLearningAward nested as its payload. Both implement IExtensible to keep undeclared
 * fields.
 */
using System;
using ProtoBuf;
namespace torvatra
{
	[Serializable, ProtoContract(Name="ReqGetRandomLearningAward")]
	public class ReqGetRandomLearningAward : IExtensible
	{
		
		/// <summary>
		/// No initializer, so this holds 0 until assigned, while the enum's named members are 1 and
		/// 2.
		/// </summary>
		private ReqGetRandomLearningAward.enRetEnum _iRet;
		
		private int _Value = 0;
		
		private IExtension extensionObject;
		[ProtoMember(1, IsRequired=true, Name="iRet", DataFormat=DataFormat.TwosComplement)]
		public ReqGetRandomLearningAward.enRetEnum iRet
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

        /// <summary>
        /// Required, so it is written even when it is 0.
        /// </summary>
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

    [ProtoContract(Name="ResGetRandomLearningAward")]
	[Serializable]
	public class ResGetRandomLearningAward : IExtensible
	{
		
		private ResGetRandomLearningAward.enRetCode _iRet = ResGetRandomLearningAward.enRetCode.enRetCode_OK;
		
		/// <summary>
		/// Null until set. The nested object is written as a length-prefixed sub-message under
		/// field 2, carrying the request's iRet and Value layout.
		/// </summary>
		private ReqGetRandomLearningAward _Req = null;
		
		private IExtension extensionObject;
		[ProtoMember(1, IsRequired=true, Name="iRet", DataFormat=DataFormat.TwosComplement)]
		public ResGetRandomLearningAward.enRetCode iRet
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
		[ProtoMember(2, IsRequired=true, Name="Req", DataFormat=DataFormat.Default)]
		public ReqGetRandomLearningAward Req
		{
			get
			{
				return this._Req;
			}
			set
			{
				this._Req = value;
			}
		}

		/// <summary>
		/// Codes 0 to 3. NoPacketSpace is 3 here but 4 in ResTakeTaskAward, so equal names do not
		/// imply equal values across replies.
		/// </summary>
		[ProtoContract(Name="enRetCode")]
		public enum enRetCode
		{
			[ProtoEnum(Name="enRetCode_OK", Value=0)]
			enRetCode_OK = 0,
			[ProtoEnum(Name="enRetCode_Fail", Value=1)]
			enRetCode_Fail = 1,
			[ProtoEnum(Name="enRetCode_Limit", Value=2)]
			enRetCode_Limit = 2,
			[ProtoEnum(Name="enRetCode_NoPacketSpace", Value=3)]
			enRetCode_NoPacketSpace = 3
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
    }
}
