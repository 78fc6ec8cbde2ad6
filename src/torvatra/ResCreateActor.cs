/*
 * Reports an actor creation: a required int result, an optional ActorInfo and three optional int
 * server ids. Every field except iRet has a default, so protobuf-net leaves actorInfo off when it
 * is null and each server id off when it is 0. A reader sees those same defaults when a field is
 * missing.
 */
namespace torvatra
{
    using ProtoBuf;
    using System;
    using System.ComponentModel;
    
    
    [Serializable, ProtoContract(Name="ResCreateActor")]
    public class ResCreateActor : IExtensible
    {
        
        /// <summary>
        /// Declared int rather than the nested enRetCode, so any integer is carried, including ones
        /// with no name in the enum; comparing the value with enRetCode needs a cast.
        /// </summary>
        private int _iRet;
        private ActorInfo _actorInfo;
        private int _MainCitySrvID;
        private int _TorvatraFuBenSrvID;
        private int _HomeSrvID;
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
        
        /// <summary>
        /// Encoded as a nested length-delimited ActorInfo. With DefaultValue(null), a null value
        /// writes nothing and a missing field decodes to null, so readers have to check for null
        /// before use.
        /// </summary>
        [DefaultValue(null), ProtoMember(2, IsRequired=false, Name="actorInfo", DataFormat=DataFormat.Default)]
        public ActorInfo actorInfo
        {
            get
            {
                return this._actorInfo;
            }
            set
            {
                this._actorInfo = value;
            }
        }
        
        /// <summary>
        /// The three server ids at numbers 3 to 5 have the same numbers, formats and defaults as in
        /// ResGetActor.
        /// </summary>
        [DefaultValue(0), ProtoMember(3, IsRequired=false, Name="MainCitySrvID", DataFormat=DataFormat.TwosComplement)]
        public int MainCitySrvID
        {
            get
            {
                return this._MainCitySrvID;
            }
            set
            {
                this._MainCitySrvID = value;
            }
        }
        
        [DefaultValue(0), ProtoMember(4, IsRequired=false, Name="TorvatraFuBenSrvID", DataFormat=DataFormat.TwosComplement)]
        public int TorvatraFuBenSrvID
        {
            get
            {
                return this._TorvatraFuBenSrvID;
            }
            set
            {
                this._TorvatraFuBenSrvID = value;
            }
        }
        
        [DefaultValue(0), ProtoMember(5, IsRequired=false, Name="HomeSrvID", DataFormat=DataFormat.TwosComplement)]
        public int HomeSrvID
        {
            get
            {
                return this._HomeSrvID;
            }
            set
            {
                this._HomeSrvID = value;
            }
        }
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
        
        /// <summary>
        /// Values 0 and 1 match OK and Fail in the other result enums. Values 2 and 3 mean
        /// different things elsewhere; in ResChangeMap, for example, 2 is enRetCode_NoOwner.
        /// </summary>
        [ProtoContract(Name="enRetCode")]
        public enum enRetCode
        {
            
            [ProtoEnum(Name="enRetCode_OK", Value=0)]
            enRetCode_OK = 0,
            
            [ProtoEnum(Name="enRetCode_Fail", Value=1)]
            enRetCode_Fail = 1,
            
            [ProtoEnum(Name="enRetCode_ActorNumLimit", Value=2)]
            enRetCode_ActorNumLimit = 2,
            
            [ProtoEnum(Name="enRetCode_ExistActorName", Value=3)]
            enRetCode_ExistActorName = 3,
        }
    }
}
