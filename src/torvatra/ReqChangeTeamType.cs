/*
 * Client request to move into a team of a room, naming the TorvatraFuBenLevel, the room id and the
 * wanted FuBenTeamType. ResChangeTeamType answers it with a return code and the same RoomID and
 * TeamType tags, and PushChangeTeamType carries the same pair with a player id.
 */
using System;
using ProtoBuf;

namespace torvatra
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqChangeTeamType")]
    public class ReqChangeTeamType : global::ProtoBuf.IExtensible
    {
		
  
        private TorvatraFuBenLevel _FuBenLevel;
        /// <summary>
        /// All three fields are required, so each is written even when it holds its zero value; tag
        /// 1 is not used.
        /// </summary>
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
        private FuBenTeamType _TeamType;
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
