/*
 * Carries a result code, a 64-bit hero id and a server id, all required, at field numbers 1 to 3.
 * The nested enRetCode has only OK and Fail. HeroUid is a ulong like ActorInfo.Uid and
 * ReqEnterServer.Uid.
 */
namespace torvatra
{
    using ProtoBuf;
    using System;
    
    
    [Serializable, ProtoContract(Name="ResEnterServer")]
    public class ResEnterServer : IExtensible
    {
        
        private ResEnterServer.enRetCode _iRet;
        private ulong _HeroUid;
        private int _ServerID;
        private IExtension extensionObject;
        
        [ProtoMember(1, IsRequired=true, Name="iRet", DataFormat=DataFormat.TwosComplement)]
        public ResEnterServer.enRetCode iRet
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
        /// The field is required, so it is written on every reply, Fail replies included, even when
        /// it is 0.
        /// </summary>
        [ProtoMember(2, IsRequired=true, Name="HeroUid", DataFormat=DataFormat.TwosComplement)]
        public ulong HeroUid
        {
            get
            {
                return this._HeroUid;
            }
            set
            {
                this._HeroUid = value;
            }
        }
        
        /// <summary>
        /// Uses the same number, 3, and the same int format as ReqEnterServer.oldServerID.
        /// </summary>
        [ProtoMember(3, IsRequired=true, Name="ServerID", DataFormat=DataFormat.TwosComplement)]
        public int ServerID
        {
            get
            {
                return this._ServerID;
            }
            set
            {
                this._ServerID = value;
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
