/*
 * Client request to leave a room, naming the TorvatraFuBenLevel and the room id, both required.
 * ResExitRoom is the matching reply, and PushPlayerExitRoom carries the departure with the player
 * id.
 */
using System;
using ProtoBuf;

namespace torvatra
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqExitRoom")]
    public class ReqExitRoom : global::ProtoBuf.IExtensible
    {
		
  
        private TorvatraFuBenLevel _FuBenLevel;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"FuBenLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public TorvatraFuBenLevel FuBenLevel
        {
            get { return _FuBenLevel; }
            set { _FuBenLevel = value; }
        }
        private int _RoomID;
        /// <summary>
        /// RoomID is a signed int under TwosComplement, so a negative id would take a ten-byte
        /// varint.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"RoomID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int RoomID
        {
            get { return _RoomID; }
            set { _RoomID = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
}
