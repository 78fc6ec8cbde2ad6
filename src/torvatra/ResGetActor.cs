/*
 * Carries a result code, a list of ActorInfo and three optional server ids. The list is a repeated
 * field at number 2, encoded as one length-delimited ActorInfo per element. The ids at 3 to 5 are
 * left off when they are 0 and read back as 0 when missing.
 */
namespace torvatra
{
    using ProtoBuf;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    
    
    [Serializable, ProtoContract(Name="ResGetActor")]
    public class ResGetActor : IExtensible
    {
        
        private ResGetActor.enRetCode _iRet;
        /// <summary>
        /// The list is readonly with no setter, so it starts empty and protobuf-net adds one
        /// ActorInfo per repeated entry while decoding. A reply with no actors writes nothing for
        /// field 2 and decodes to an empty list, never to null.
        /// </summary>
        private readonly List<ActorInfo> _listAcotr = new List<ActorInfo>();
        private int _MainCitySrvID;
        private int _TorvatraFuBenSrvID;
        private int _HomeSrvID;
        private IExtension extensionObject;
        
        /// <summary>
        /// This is a required enum, so even OK, whose value is 0, is sent.
        /// </summary>
        [ProtoMember(1, IsRequired=true, Name="iRet", DataFormat=DataFormat.TwosComplement)]
        public ResGetActor.enRetCode iRet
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
        
        [ProtoMember(2, Name="listAcotr", DataFormat=DataFormat.Default)]
        public List<ActorInfo> listAcotr
        {
            get
            {
                return this._listAcotr;
            }
        }
        
        /// <summary>
        /// With DefaultValue(0), a MainCitySrvID of 0 costs no bytes, while 7 costs two: a tag byte
        /// and one value byte.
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
