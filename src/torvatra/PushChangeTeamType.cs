/*
 * Server push announcing that a player in a room now belongs to a given team: player id, room id
 * and the new FuBenTeamType, all required. It reuses the RoomID and TeamType tags (3 and 4) of
 * ReqChangeTeamType and ResChangeTeamType and adds the player id under tag 5.
 */
using System;
using ProtoBuf;

namespace torvatra
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PushChangeTeamType")]
    public class PushChangeTeamType : global::ProtoBuf.IExtensible
    {
		
  
        private ulong _uidPlayer;
        /// <summary>
        /// uidPlayer is declared first but carries tag 5; the tag number, not the declaration
        /// order, identifies the field on the wire.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"uidPlayer", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong uidPlayer
        {
            get { return _uidPlayer; }
            set { _uidPlayer = value; }
        }
        private int _RoomID;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"RoomID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int RoomID
        {
            get { return _RoomID; }
            set { _RoomID = value; }
        }
        private FuBenTeamType _TeamType;
        /// <summary>
        /// TeamType is sent as a varint of its FuBenTeamType value.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"TeamType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public FuBenTeamType TeamType
        {
            get { return _TeamType; }
            set { _TeamType = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
}
