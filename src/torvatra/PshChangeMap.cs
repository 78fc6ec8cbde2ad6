/*
 * Carries a room id and a map id as two required signed varint fields at numbers 2 and 3; field 1
 * is not used. ReqChangeMap has the same numbers and formats, so the bytes of one decode as the
 * other.
 */
namespace torvatra
{
    using ProtoBuf;
    using System;
    
    
    [Serializable, ProtoContract(Name="PshChangeMap")]
    public class PshChangeMap : IExtensible
    {
        
        private int _roomid;
        private int _mapid;
        private IExtension extensionObject;
        
        /// <summary>
        /// IsRequired writes this field even when it is 0, and as a signed varint a negative id
        /// takes ten bytes.
        /// </summary>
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
    }
}
