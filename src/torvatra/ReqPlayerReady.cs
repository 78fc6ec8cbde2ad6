/*
 * Client request to mark readiness in a room, sending the same two required fields as ReqExitRoom:
 * TorvatraFuBenLevel under tag 2 and RoomID under tag 3. ResPlayerReady answers it; no ready value
 * itself is sent.
 */
using System;
using ProtoBuf;

namespace torvatra
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqPlayerReady")]
    public class ReqPlayerReady : global::ProtoBuf.IExtensible
    {
		
  
        private TorvatraFuBenLevel _FuBenLevel;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"FuBenLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public TorvatraFuBenLevel FuBenLevel
        {
            get { return _FuBenLevel; }
            set { _FuBenLevel = value; }
        }
        private int _RoomID;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"RoomID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int RoomID
        {
            get { return _RoomID; }
            set { _RoomID = value; }
        }
        /// <summary>
        /// Keeps fields from a peer that this class does not declare, created on demand when
        /// createIfMissing is true.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
}
