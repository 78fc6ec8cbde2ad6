/*
 * Reports a map change: a result code at field 1, then roomid and mapid at 2 and 3, the same
 * numbers ReqChangeMap and PshChangeMap use. The result is typed as the nested enRetCode, so
 * protobuf-net writes the enum's numeric value as a varint.
 */
namespace torvatra
{
    using ProtoBuf;
    using System;
    
    
    [Serializable, ProtoContract(Name="ResChangeMap")]
    public class ResChangeMap : IExtensible
    {
        
        private ResChangeMap.enRetCode _iRet;
        private int _roomid;
        private int _mapid;
        private IExtension extensionObject;
        
        /// <summary>
        /// The field is required, so enRetCode_OK, whose value is 0, is still written rather than
        /// left off.
        /// </summary>
        [ProtoMember(1, IsRequired=true, Name="iRet", DataFormat=DataFormat.TwosComplement)]
        public ResChangeMap.enRetCode iRet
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
        
        [ProtoMember(2, IsRequired=true, Name="roomid", DataFormat=DataFormat.TwosComplement)]
        public int roomid
        {
            get
            {
                return this._roomid;
            }
            set
            {
                this._roomid = value;
            }
        }
        
        [ProtoMember(3, IsRequired=true, Name="mapid", DataFormat=DataFormat.TwosComplement)]
        public int mapid
        {
            get
            {
                return this._mapid;
            }
            set
            {
                this._mapid = value;
            }
        }
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
        
        /// <summary>
        /// The wire values are the explicit numbers in each ProtoEnum, not positions in the list.
        /// Renumbering a member changes what readers built from the older numbering decode.
        /// </summary>
        [ProtoContract(Name="enRetCode")]
        public enum enRetCode
        {
            
            [ProtoEnum(Name="enRetCode_OK", Value=0)]
            enRetCode_OK = 0,
            
            [ProtoEnum(Name="enRetCode_Fail", Value=1)]
            enRetCode_Fail = 1,
            
            [ProtoEnum(Name="enRetCode_NoOwner", Value=2)]
            enRetCode_NoOwner = 2,
        }
    }
}
