/*
 * Holds only a result code, typed as the nested enRetCode with OK as 0 and Fail as 1, and written
 * as a required varint at field 1.
 */
namespace torvatra
{
    using ProtoBuf;
    using System;
    
    
    [Serializable, ProtoContract(Name="ResDeleteActor")]
    public class ResDeleteActor : IExtensible
    {
        
        private ResDeleteActor.enRetCode _iRet;
        private IExtension extensionObject;
        
        /// <summary>
        /// Because the field is required, an OK reply still puts two bytes on the wire: the tag and
        /// a zero value.
        /// </summary>
        [ProtoMember(1, IsRequired=true, Name="iRet", DataFormat=DataFormat.TwosComplement)]
        public ResDeleteActor.enRetCode iRet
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
