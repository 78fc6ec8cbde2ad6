/*
 * Holds a single required int result code at field 1. The nested enRetCode defines 0, 1, 3, 4 and
 * 5 but not 2. Because iRet is a plain int, any of these values, or any other integer, passes
 * through unchanged.
 */
namespace torvatra
{
    using ProtoBuf;
    using System;
    
    
    [Serializable, ProtoContract(Name="ResLeaveServer")]
    public class ResLeaveServer : IExtensible
    {
        
        private int _iRet;
        private IExtension extensionObject;
        
        [ProtoMember(1, IsRequired=true, Name="iRet", DataFormat=DataFormat.TwosComplement)]
        public int iRet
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
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
        
        /// <summary>
        /// The values are explicit, so the missing 2 does not shift FailReset down to 2; each
        /// member keeps the number given in its ProtoEnum.
        /// </summary>
        [ProtoContract(Name="enRetCode")]
        public enum enRetCode
        {
            
            [ProtoEnum(Name="enRetCode_OK", Value=0)]
            enRetCode_OK = 0,
            
            [ProtoEnum(Name="enRetCode_Fail", Value=1)]
            enRetCode_Fail = 1,
            
            [ProtoEnum(Name="enRetCode_FailReset", Value=3)]
            enRetCode_FailReset = 3,
            
            [ProtoEnum(Name="enRetCode_FailGM", Value=4)]
            enRetCode_FailGM = 4,
            
            [ProtoEnum(Name="enRetCode_ServerStop", Value=5)]
            enRetCode_ServerStop = 5,
        }
    }
}
