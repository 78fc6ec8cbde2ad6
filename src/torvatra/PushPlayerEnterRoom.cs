/*
 * Server push that a player has joined a room: the room id, the team joined and the player's full
 * FuBenRoomPlayer record, plus an optional isDummy flag. The record is a nested message, so its
 * own required and optional rules apply inside field 5.
 */
using System;
using ProtoBuf;

namespace torvatra
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PushPlayerEnterRoom")]
    public class PushPlayerEnterRoom : global::ProtoBuf.IExtensible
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
        private FuBenRoomPlayer _PlayerInfo;
        /// <summary>
        /// PlayerInfo has no initializer and is null on a new instance; on reading, it is filled
        /// from the nested bytes under tag 5.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"PlayerInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public FuBenRoomPlayer PlayerInfo
        {
            get { return _PlayerInfo; }
            set { _PlayerInfo = value; }
        }
        private bool _isDummy = default(bool);
        /// <summary>
        /// isDummy defaults to false and a false value is not written, so only true adds bytes; tag
        /// 3 is not used in this message.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"isDummy", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool isDummy
        {
            get { return _isDummy; }
            set { _isDummy = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
}
