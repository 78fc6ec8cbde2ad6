/*
 * Carries a room id and a map id at field numbers 2 and 3, with nothing at 1. ResChangeMap repeats
 * these two fields at the same numbers and adds a result code at 1.
 */
namespace torvatra
{
    using ProtoBuf;
    using System;
    
    
    [Serializable, ProtoContract(Name="ReqChangeMap")]
    public class ReqChangeMap : IExtensible
    {
        
        private int _roomid;
        private int _mapid;
        private IExtension extensionObject;
        
        /// <summary>
        /// Because the field is required, a zero roomid is still written and costs two bytes: one
        /// tag byte and one varint byte.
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
