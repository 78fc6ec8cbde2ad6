/*
 * Server push that a player has left a room, giving room id, team and player id, with an optional
 * owner id. RoomID and TeamType use the same tags (2 and 4) as in PushPlayerEnterRoom, but tag 5
 * here is a plain player id rather than a nested player record.
 */
using System;
using ProtoBuf;

namespace torvatra
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PushPlayerExitRoom")]
    public class PushPlayerExitRoom : global::ProtoBuf.IExtensible
    {
		
  
        private int _RoomID;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"RoomID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int RoomID
        {
            get { return _RoomID; }
            set { _RoomID = value; }
        }
        private FuBenTeamType _TeamType;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"TeamType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public FuBenTeamType TeamType
        {
            get { return _TeamType; }
            set { _TeamType = value; }
        }
        private ulong _uidPlayer;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"uidPlayer", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong uidPlayer
        {
            get { return _uidPlayer; }
            set { _uidPlayer = value; }
        }
        private ulong _uidOwner;
        /// <summary>
        /// uidOwner is optional with default 0, so zero is not written and a message without the
        /// field reads back as 0; a receiver cannot tell an absent owner from an owner id of 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"uidOwner", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(ulong))]
        public ulong uidOwner
        {
            get { return _uidOwner; }
            set { _uidOwner = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
}
