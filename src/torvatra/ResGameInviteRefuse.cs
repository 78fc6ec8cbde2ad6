/*
 * Carries only a required result code at field 1, typed as the nested enRetCode with OK at 0 and
 * Fail at 1. ReqGameInviteRefuse puts its single field at 2 instead, so the two bodies do not
 * share a layout.
 */
namespace torvatra
{
    using ProtoBuf;
    using System;
    
    
    [Serializable, ProtoContract(Name="ResGameInviteRefuse")]
    public class ResGameInviteRefuse : IExtensible
    {
        
        private ResGameInviteRefuse.enRetCode _iRet;
        private IExtension extensionObject;
        
        [ProtoMember(1, IsRequired=true, Name="iRet", DataFormat=DataFormat.TwosComplement)]
        public ResGameInviteRefuse.enRetCode iRet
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
        /// Each ProtoEnum Value is what goes on the wire, so a new member needs a new, unused
        /// number.
        /// </summary>
        [ProtoContract(Name="enRetCode")]
        public enum enRetCode
        {
            
            [ProtoEnum(Name="enRetCode_OK", Value=0)]
            enRetCode_OK = 0,
            
            [ProtoEnum(Name="enRetCode_Fail", Value=1)]
            enRetCode_Fail = 1,
        }
    }
}
