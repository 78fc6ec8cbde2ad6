/*
 * Reply to ReqEnterRoom, carrying a return code and a view of the room: owner, the caller's team,
 * the players of both teams, room name, map and team capacities. Each team is a list of
 * FuBenRoomPlayer records, the same record that PushPlayerEnterRoom carries one at a time. Only
 * iRet, MaxCatNum and MaxMouseNum are required; the other scalar fields are optional and left off
 * the wire when they equal their defaults.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace torvatra
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ResEnterRoom")]
    public class ResEnterRoom : global::ProtoBuf.IExtensible
    {
		
    
          [global::ProtoBuf.ProtoContract(Name=@"enRetCode")]
          public enum enRetCode
            {
                        
              /// <summary>
              /// Codes run 0 to 5; ErrPwd (3) and NumLimit (5) appear only in this reply, while
              /// NoRoom (2) and GameStart (4) share names and numbers with the other replies'
              /// codes.
              /// </summary>
              [global::ProtoBuf.ProtoEnum(Name=@"enRetCode_OK", Value=0)]
              enRetCode_OK = 0,
                    
              [global::ProtoBuf.ProtoEnum(Name=@"enRetCode_Fail", Value=1)]
              enRetCode_Fail = 1,
                    
              [global::ProtoBuf.ProtoEnum(Name=@"enRetCode_NoRoom", Value=2)]
              enRetCode_NoRoom = 2,
                    
              [global::ProtoBuf.ProtoEnum(Name=@"enRetCode_ErrPwd", Value=3)]
              enRetCode_ErrPwd = 3,
                    
              [global::ProtoBuf.ProtoEnum(Name=@"enRetCode_GameStart", Value=4)]
              enRetCode_GameStart = 4,
                    
              [global::ProtoBuf.ProtoEnum(Name=@"enRetCode_NumLimit", Value=5)]
              enRetCode_NumLimit = 5
            }
            
  
        private ResEnterRoom.enRetCode _iRet;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"iRet", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ResEnterRoom.enRetCode iRet
        {
            get { return _iRet; }
            set { _iRet = value; }
        }
        private int _RoomID;
        /// <summary>
        /// RoomID and uidOwner are optional with default 0: a zero value is not written, and a
        /// fresh instance without them reads 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"RoomID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int RoomID
        {
            get { return _RoomID; }
            set { _RoomID = value; }
        }
        private ulong _uidOwner;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"uidOwner", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(ulong))]
        public ulong uidOwner
        {
            get { return _uidOwner; }
            set { _uidOwner = value; }
        }
        private FuBenTeamType _MyTeamType;
        /// <summary>
        /// A value equal to FuBenTeamType_Cat counts as the default and is not written when
        /// serializing.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"MyTeamType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(FuBenTeamType.FuBenTeamType_Cat)]
        public FuBenTeamType MyTeamType
        {
            get { return _MyTeamType; }
            set { _MyTeamType = value; }
        }
        /// <summary>
        /// The team lists are readonly with no setter: reading appends to the existing list, and
        /// senders fill it with Add. Each element is written as its own tag 5 entry holding a
        /// nested player record, so an empty list adds nothing to the message.
        /// </summary>
        private readonly global::System.Collections.Generic.List<FuBenRoomPlayer> _CatTeamPlayer = new global::System.Collections.Generic.List<FuBenRoomPlayer>();
        [global::ProtoBuf.ProtoMember(5, Name=@"CatTeamPlayer", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<FuBenRoomPlayer> CatTeamPlayer
        {
            get { return _CatTeamPlayer; }
        }
      
        /// <summary>
        /// Mouse team entries use tag 6 under the same rules as CatTeamPlayer; nothing here stops
        /// one player from appearing in both lists.
        /// </summary>
        private readonly global::System.Collections.Generic.List<FuBenRoomPlayer> _MouseTeamPlayer = new global::System.Collections.Generic.List<FuBenRoomPlayer>();
        [global::ProtoBuf.ProtoMember(6, Name=@"MouseTeamPlayer", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<FuBenRoomPlayer> MouseTeamPlayer
        {
            get { return _MouseTeamPlayer; }
        }
      
        /// <summary>
        /// RoomName starts as an empty string, and an empty name is not written.
        /// </summary>
        private string _RoomName = string.Empty;
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"RoomName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string RoomName
        {
            get { return _RoomName; }
            set { _RoomName = value; }
        }
        private int _MapID;
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"MapID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int MapID
        {
            get { return _MapID; }
            set { _MapID = value; }
        }
        private int _MaxCatNum;
        /// <summary>
        /// MaxCatNum and MaxMouseNum are required, so unlike the optional fields above they are
        /// written on every reply, failure ones included, even when 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(9, IsRequired = true, Name=@"MaxCatNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int MaxCatNum
        {
            get { return _MaxCatNum; }
            set { _MaxCatNum = value; }
        }
        private int _MaxMouseNum;
        [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"MaxMouseNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int MaxMouseNum
        {
            get { return _MaxMouseNum; }
            set { _MaxMouseNum = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
}
