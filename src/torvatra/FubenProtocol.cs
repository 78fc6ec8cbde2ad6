/*
 * Declares protobuf-net wire contracts for a room-based match flow: ready and cancel-ready
 * changes, start requests and their replies, room lookup, seat locking and unlocking, a start
 * notice that lists two player teams, an init-finished exchange, round notices and an opaque
 * broadcast envelope. Each class only holds data, and its one behaviour is the IExtensible hook
 * that keeps fields it does not recognise. Most messages identify a room by an int RoomID, and
 * messages sent once play has begun also carry a ulong SceneID, so receivers match replies and
 * notices by these values. Nothing here enforces an order of messages or checks any value. Only
 * the ProtoMember tag numbers reach the wire, not the property names, so they must match the
 * peer's schema exactly.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace torvatra
{
    /// <summary>
    /// Names the room and the player, by RoomID under tag 3 and uidPlayer under tag 5. Tags 1, 2
    /// and 4 are unused here, and a peer that sends them has those fields kept in the extension
    /// object rather than dropped.
    /// </summary>
    [Serializable, ProtoContract(Name = @"PushPlayerReady")]
    public class PushPlayerReady : IExtensible
    {
        private int _RoomID;
        /// <summary>
        /// IsRequired = true makes protobuf-net write this field even when it is 0. TwosComplement
        /// means a plain varint, not zigzag, so RoomID 5 encodes as 0x18 0x05 (key (3&lt;&lt;3)|0 =
        /// 24), while any negative RoomID takes 10 bytes.
        /// </summary>
        [ProtoMember(3, IsRequired = true, Name = @"RoomID", DataFormat = DataFormat.TwosComplement)]
        public int RoomID 
        {
            get { return _RoomID; }
            set { _RoomID = value; }
        }
        private ulong _uidPlayer;
        /// <summary>
        /// A ulong is written as an unsigned varint under key 0x28. The value 300 becomes 0x28 0xAC
        /// 0x02, and the largest ulong needs 10 bytes.
        /// </summary>
        [ProtoMember(5, IsRequired = true, Name = @"uidPlayer", DataFormat = DataFormat.TwosComplement)]
        public ulong uidPlayer
        {
            get { return _uidPlayer; }
            set { _uidPlayer = value; }
        }

        /// <summary>
        /// Starts as null and is created lazily by Extensible.GetExtensionObject. It holds the raw
        /// bytes of unknown tags so that reserializing the object writes them back out.
        /// </summary>
        private IExtension extensionObject;
        /// <summary>
        /// protobuf-net calls this with createIfMissing true when it reads a tag that has no
        /// ProtoMember, and with false when it only wants to write existing extensions.
        /// Extensible.GetExtensionObject fills the field through the ref on first need.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Carries FuBenLevel under tag 2 and RoomID under tag 3. Tag 1 is never used, so the request
    /// has no status field.
    /// </summary>
    [Serializable, ProtoContract(Name = @"ReqPlayerCancelReady")]
    public class ReqPlayerCancelReady : IExtensible
    {
        private TorvatraFuBenLevel _FuBenLevel;
        /// <summary>
        /// The enum is written as the varint of its underlying integer under key 0x10. Because the
        /// field is required, the zero member is still sent explicitly.
        /// </summary>
        [ProtoMember(2, IsRequired = true, Name = @"FuBenLevel", DataFormat = DataFormat.TwosComplement)]
        public TorvatraFuBenLevel FuBenLevel
        {
            get { return _FuBenLevel; }
            set { _FuBenLevel = value; }
        }
        private int _RoomID;
        [ProtoMember(3, IsRequired = true, Name = @"RoomID", DataFormat = DataFormat.TwosComplement)]
        public int RoomID
        {
            get { return _RoomID; }
            set { _RoomID = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// Reply that pairs a status code (tag 1) with the RoomID it refers to (tag 3). It holds no
    /// player id.
    /// </summary>
    [Serializable, ProtoContract(Name = @"ResPlayerCancelReady")]
    public class ResPlayerCancelReady : IExtensible
    {       
        /// <summary>
        /// Nested inside the reply, so a code such as 4 has to be read against this enum and not
        /// against another reply's enum that shares the same numbers.
        /// </summary>
        [ProtoContract(Name = @"enRetCode")]
        public enum enRetCode
        {            
            [ProtoEnum(Name = @"enRetCode_OK", Value = 0)]
            enRetCode_OK = 0,            
            [ProtoEnum(Name = @"enRetCode_Fail", Value = 1)]
            enRetCode_Fail = 1,            
            [ProtoEnum(Name = @"enRetCode_NoRoom", Value = 2)]
            enRetCode_NoRoom = 2,            
            [ProtoEnum(Name = @"enRetCode_NoInRoom", Value = 3)]
            enRetCode_NoInRoom = 3,            
            [ProtoEnum(Name = @"enRetCode_GameStart", Value = 4)]
            enRetCode_GameStart = 4,            
        }
  
        private torvatra.ResPlayerCancelReady.enRetCode _iRet;
        /// <summary>
        /// Written as key 0x08 followed by the code. Since it is required, enRetCode_OK is sent as
        /// 0x08 0x00 rather than omitted, and a receiver can tell an explicit OK apart from a
        /// message that lacks the field.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"iRet", DataFormat = DataFormat.TwosComplement)]
        public torvatra.ResPlayerCancelReady.enRetCode iRet
        {
            get { return _iRet; }
            set { _iRet = value; }
        }
        private int _RoomID;
        [ProtoMember(3, IsRequired = true, Name = @"RoomID", DataFormat = DataFormat.TwosComplement)]
        public int RoomID
        {
            get { return _RoomID; }
            set { _RoomID = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// Same shape and tag numbers as PushPlayerReady. The bytes alone do not show which of the two
    /// arrived, so the receiver has to tell them apart by how the message was framed.
    /// </summary>
    [Serializable, ProtoContract(Name = @"PushPlayerCancelReady")]
    public class PushPlayerCancelReady : IExtensible
    {
        private int _RoomID;
        [ProtoMember(3, IsRequired = true, Name = @"RoomID", DataFormat = DataFormat.TwosComplement)]
        public int RoomID
        {
            get { return _RoomID; }
            set { _RoomID = value; }
        }
        private ulong _uidPlayer;
        [ProtoMember(5, IsRequired = true, Name = @"uidPlayer", DataFormat = DataFormat.TwosComplement)]
        public ulong uidPlayer
        {
            get { return _uidPlayer; }
            set { _uidPlayer = value; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// Same fields and tags as ReqPlayerCancelReady: FuBenLevel under 2 and RoomID under 3.
    /// </summary>
    [Serializable, ProtoContract(Name = @"ReqStartGame")]
    public class ReqStartGame : IExtensible
    {
        private TorvatraFuBenLevel _FuBenLevel;
        [ProtoMember(2, IsRequired = true, Name = @"FuBenLevel", DataFormat = DataFormat.TwosComplement)]
        public TorvatraFuBenLevel FuBenLevel
        {
            get { return _FuBenLevel; }
            set { _FuBenLevel = value; }
        }
        private int _RoomID;
        [ProtoMember(3, IsRequired = true, Name = @"RoomID", DataFormat = DataFormat.TwosComplement)]
        public int RoomID
        {
            get { return _RoomID; }
            set { _RoomID = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    [Serializable, ProtoContract(Name = @"ResStartGame")]
    public class ResStartGame : IExtensible
    {       
        /// <summary>
        /// Lists seven outcomes, 0 through 6. Code 3 here is NoReady, while the same number means
        /// NoInRoom in ResPlayerCancelReady and NoFreeSeat in ResLockSeat.
        /// </summary>
        [ProtoContract(Name = @"enRetCode")]
        public enum enRetCode
        {            
            [ProtoEnum(Name = @"enRetCode_OK", Value = 0)]
            enRetCode_OK = 0,            
            [ProtoEnum(Name = @"enRetCode_Fail", Value = 1)]
            enRetCode_Fail = 1,            
            [ProtoEnum(Name = @"enRetCode_NoRoom", Value = 2)]
            enRetCode_NoRoom = 2,            
            [ProtoEnum(Name = @"enRetCode_NoReady", Value = 3)]
            enRetCode_NoReady = 3,            
            [ProtoEnum(Name = @"enRetCode_GameStart", Value = 4)]
            enRetCode_GameStart = 4,            
            [ProtoEnum(Name = @"enRetCode_NoOwner", Value = 5)]
            enRetCode_NoOwner = 5,            
            [ProtoEnum(Name = @"enRetCode_TeamerNumLimit", Value = 6)]
            enRetCode_TeamerNumLimit = 6,            
        }
  
        private torvatra.ResStartGame.enRetCode _iRet;
        [ProtoMember(1, IsRequired = true, Name = @"iRet", DataFormat = DataFormat.TwosComplement)]
        public torvatra.ResStartGame.enRetCode iRet
        {
            get { return _iRet; }
            set { _iRet = value; }
        }
        private int _RoomID;
        [ProtoMember(3, IsRequired = true, Name = @"RoomID", DataFormat = DataFormat.TwosComplement)]
        public int RoomID
        {
            get { return _RoomID; }
            set { _RoomID = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Unlike most messages in this namespace, RoomID sits under tag 2 here, and the reply does the
    /// same. Moving it to 3 would stop a peer that uses tag 2 from reading the room id.
    /// </summary>
    [Serializable, ProtoContract(Name = @"ReqFindRoom")]
    public class ReqFindRoom : IExtensible
    {
        private int _RoomID;
        [ProtoMember(2, IsRequired = true, Name = @"RoomID", DataFormat = DataFormat.TwosComplement)]
        public int RoomID
        {
            get { return _RoomID; }
            set { _RoomID = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Status under tag 1 and RoomID under tag 2, plus an optional nested room description under
    /// tag 3.
    /// </summary>
    [Serializable, ProtoContract(Name = @"ResFindRoom")]
    public class ResFindRoom : IExtensible
    {
        [ProtoContract(Name = @"enRetCode")]
        public enum enRetCode
        {            
            /// <summary>
            /// Two names share the value 0. Both serialize as the same varint, so a receiver cannot
            /// tell which name the sender chose, and comparing iRet with either name gives the same
            /// result.
            /// </summary>
            [ProtoEnum(Name = @"enRetCode_OK", Value = 0)]
            enRetCode_OK = 0,            
            /// <summary>Same value as enRetCode_OK; FindRoom compares against this name.</summary>
            [ProtoEnum(Name = @"enRetCode_Success", Value = 0)]
            enRetCode_Success = 0,            
            [ProtoEnum(Name = @"enRetCode_Fail", Value = 1)]
            enRetCode_Fail = 1,            
            [ProtoEnum(Name = @"enRetCode_NoRoom", Value = 2)]
            enRetCode_NoRoom = 2,            
            /// <summary>
            /// There is no member with value 3. The numbering jumps from 2 to 4, so GameStart keeps
            /// the same number it has in the other replies.
            /// </summary>
            [ProtoEnum(Name = @"enRetCode_GameStart", Value = 4)]
            enRetCode_GameStart = 4,            
        }
  
        private torvatra.ResFindRoom.enRetCode _iRet;
        [ProtoMember(1, IsRequired = true, Name = @"iRet", DataFormat = DataFormat.TwosComplement)]
        public torvatra.ResFindRoom.enRetCode iRet
        {
            get { return _iRet; }
            set { _iRet = value; }
        }
        private int _RoomID;
        /// <summary>
        /// Key 0x10 here. A RoomID of 5 encodes as 0x10 0x05.
        /// </summary>
        [ProtoMember(2, IsRequired = true, Name = @"RoomID", DataFormat = DataFormat.TwosComplement)]
        public int RoomID
        {
            get { return _RoomID; }
            set { _RoomID = value; }
        }
        private torvatra.FuBenRoomInfo _RoomInfo;
        /// <summary>
        /// Optional and defaulting to null. protobuf-net writes nothing for null, and when tag 3 is
        /// absent the property stays null after reading, so readers should check it before use.
        /// When present, it is written length-delimited with key 0x1A.
        /// </summary>
        [DefaultValue(null)]
        [ProtoMember(3, IsRequired = false, Name = @"RoomInfo", DataFormat = DataFormat.Default)]
        public torvatra.FuBenRoomInfo RoomInfo
        {
            get { return _RoomInfo; }
            set { _RoomInfo = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Carries RoomID under tag 3 and a team selector under tag 4. The reply echoes both fields
    /// under the same tags, so the sender can match them.
    /// </summary>
    [Serializable, ProtoContract(Name = @"ReqLockSeat")]
    public class ReqLockSeat : IExtensible
    {
        private int _RoomID;
        [ProtoMember(3, IsRequired = true, Name = @"RoomID", DataFormat = DataFormat.TwosComplement)]
        public int RoomID
        {
            get { return _RoomID; }
            set { _RoomID = value; }
        }
        private FuBenTeamType _TeamType;
        /// <summary>
        /// Enum written as a required varint under key 0x20. As with the other enum fields, the
        /// zero member is still written.
        /// </summary>
        [ProtoMember(4, IsRequired = true, Name = @"TeamType", DataFormat = DataFormat.TwosComplement)]
        public FuBenTeamType TeamType
        {
            get { return _TeamType; }
            set { _TeamType = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Reply that adds NoFreeSeat (3) and NoOwner (5) to the codes shared with the other replies,
    /// and echoes RoomID and TeamType under the tags the request used.
    /// </summary>
    [Serializable, ProtoContract(Name = @"ResLockSeat")]
    public class ResLockSeat : IExtensible
    {       
        [ProtoContract(Name = @"enRetCode")]
        public enum enRetCode
        {            
            [ProtoEnum(Name = @"enRetCode_OK", Value = 0)]
            enRetCode_OK = 0,            
            [ProtoEnum(Name = @"enRetCode_Fail", Value = 1)]
            enRetCode_Fail = 1,            
            [ProtoEnum(Name = @"enRetCode_NoRoom", Value = 2)]
            enRetCode_NoRoom = 2,            
            [ProtoEnum(Name = @"enRetCode_NoFreeSeat", Value = 3)]
            enRetCode_NoFreeSeat = 3,            
            [ProtoEnum(Name = @"enRetCode_GameStart", Value = 4)]
            enRetCode_GameStart = 4,            
            [ProtoEnum(Name = @"enRetCode_NoOwner", Value = 5)]
            enRetCode_NoOwner = 5,            
        }
  
        private torvatra.ResLockSeat.enRetCode _iRet;
        [ProtoMember(1, IsRequired = true, Name = @"iRet", DataFormat = DataFormat.TwosComplement)]
        public torvatra.ResLockSeat.enRetCode iRet
        {
            get { return _iRet; }
            set { _iRet = value; }
        }
        private int _RoomID;
        [ProtoMember(3, IsRequired = true, Name = @"RoomID", DataFormat = DataFormat.TwosComplement)]
        public int RoomID
        {
            get { return _RoomID; }
            set { _RoomID = value; }
        }
        private FuBenTeamType _TeamType;
        [ProtoMember(4, IsRequired = true, Name = @"TeamType", DataFormat = DataFormat.TwosComplement)]
        public FuBenTeamType TeamType
        {
            get { return _TeamType; }
            set { _TeamType = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Same layout as ReqLockSeat, with RoomID under 3 and TeamType under 4. Only the message type
    /// separates a lock from an unlock.
    /// </summary>
    [Serializable, ProtoContract(Name = @"ReqUnLockSeat")]
    public class ReqUnLockSeat : IExtensible
    {
        private int _RoomID;
        [ProtoMember(3, IsRequired = true, Name = @"RoomID", DataFormat = DataFormat.TwosComplement)]
        public int RoomID
        {
            get { return _RoomID; }
            set { _RoomID = value; }
        }
        private FuBenTeamType _TeamType;
        [ProtoMember(4, IsRequired = true, Name = @"TeamType", DataFormat = DataFormat.TwosComplement)]
        public FuBenTeamType TeamType
        {
            get { return _TeamType; }
            set { _TeamType = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [Serializable, ProtoContract(Name = @"ResUnLockSeat")]
    public class ResUnLockSeat : IExtensible
    {       
        /// <summary>
        /// Mirrors ResLockSeat's codes, except that 3 means NoLockSeat instead of NoFreeSeat.
        /// </summary>
        [ProtoContract(Name = @"enRetCode")]
        public enum enRetCode
        {            
            [ProtoEnum(Name = @"enRetCode_OK", Value = 0)]
            enRetCode_OK = 0,            
            [ProtoEnum(Name = @"enRetCode_Fail", Value = 1)]
            enRetCode_Fail = 1,            
            [ProtoEnum(Name = @"enRetCode_NoRoom", Value = 2)]
            enRetCode_NoRoom = 2,            
            [ProtoEnum(Name = @"enRetCode_NoLockSeat", Value = 3)]
            enRetCode_NoLockSeat = 3,            
            [ProtoEnum(Name = @"enRetCode_GameStart", Value = 4)]
            enRetCode_GameStart = 4,            
            [ProtoEnum(Name = @"enRetCode_NoOwner", Value = 5)]
            enRetCode_NoOwner = 5,            
        }
  
        private torvatra.ResUnLockSeat.enRetCode _iRet;
        [ProtoMember(1, IsRequired = true, Name = @"iRet", DataFormat = DataFormat.TwosComplement)]
        public torvatra.ResUnLockSeat.enRetCode iRet
        {
            get { return _iRet; }
            set { _iRet = value; }
        }
        private int _RoomID;
        [ProtoMember(3, IsRequired = true, Name = @"RoomID", DataFormat = DataFormat.TwosComplement)]
        public int RoomID
        {
            get { return _RoomID; }
            set { _RoomID = value; }
        }
        private FuBenTeamType _TeamType;
        [ProtoMember(4, IsRequired = true, Name = @"TeamType", DataFormat = DataFormat.TwosComplement)]
        public FuBenTeamType TeamType
        {
            get { return _TeamType; }
            set { _TeamType = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Describes one player inside PushStartGame: basic data under tag 2, goods under 3, a dummy
    /// flag under 4 and equip ids under 5. The same class fills both team lists.
    /// </summary>
    [Serializable, ProtoContract(Name = @"FuBenScenePlayerInfo")]
    public class FuBenScenePlayerInfo : IExtensible
    {
        private ClientActorBasicData _ActorBasicData;
        /// <summary>
        /// A nested message written length-delimited under key 0x12. It is the only required field
        /// of this class, and it has a setter, unlike the two lists.
        /// </summary>
        [ProtoMember(2, IsRequired = true, Name = @"ActorBasicData", DataFormat = DataFormat.Default)]
        public ClientActorBasicData ActorBasicData
        {
            get { return _ActorBasicData; }
            set { _ActorBasicData = value; }
        }
        /// <summary>
        /// Readonly, with a getter only, so the list is never null. protobuf-net appends decoded
        /// items to it, and each item is written as its own length-delimited record under key 0x1A.
        /// An empty list writes nothing.
        /// </summary>
        private readonly List<torvatra.ClientGoodsData> _GoodsData = new List<torvatra.ClientGoodsData>();
        [ProtoMember(3, Name = @"GoodsData", DataFormat = DataFormat.Default)]
        public List<ClientGoodsData> GoodsData
        {
            get { return _GoodsData; }
        }
        private bool _isDummy;
        /// <summary>
        /// Optional, with default false. protobuf-net skips writing it while false and the field
        /// reads back as false when absent, so only true travels, as 0x20 0x01.
        /// </summary>
        [ProtoMember(4, IsRequired = false, Name = @"isDummy", DataFormat = DataFormat.Default)]
        [DefaultValue(false)]
        public bool isDummy
        {
            get { return _isDummy; }
            set { _isDummy = value; }
        }
        private readonly List<int> _equipList = new List<int>();
		/// <summary>
		/// Not packed, so every element is written with its own key 0x28. The list [7, 9] becomes
		/// 0x28 0x07 0x28 0x09. Decoding appends to the existing list, so reusing an instance keeps
		/// the old entries.
		/// </summary>
		[ProtoMember(5, Name = @"equipList", DataFormat = DataFormat.TwosComplement)]
        public List<int> equipList
        {
            get { return _equipList; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }



    /// <summary>
    /// Gives the room, the new SceneID and the two team rosters. The two lists sit under tags 8 and
    /// 9, and tags 5 to 7 are unused.
    /// </summary>
    [Serializable, ProtoContract(Name = @"PushStartGame")]
    public class PushStartGame : IExtensible
    {
        private int _RoomID;
        [ProtoMember(3, IsRequired = true, Name = @"RoomID", DataFormat = DataFormat.TwosComplement)]
        public int RoomID
        {
            get { return _RoomID; }
            set { _RoomID = value; }
        }
        private ulong _SceneID;
        /// <summary>
        /// The unsigned 64-bit id that ReqGameInitFinished, ResGameInitFinished, PshGameRounds,
        /// PshGameRoundsOver and BroadcastFuBenMsg carry back under the same tag 4.
        /// </summary>
        [ProtoMember(4, IsRequired = true, Name = @"SceneID", DataFormat = DataFormat.TwosComplement)]
        public ulong SceneID
        {
            get { return _SceneID; }
            set { _SceneID = value; }
        }
        private readonly List<FuBenScenePlayerInfo> _CatPlayerList = new List<FuBenScenePlayerInfo>();
        /// <summary>
        /// Each entry is a length-delimited FuBenScenePlayerInfo with key 0x42. A team with no
        /// players sends no bytes for this field.
        /// </summary>
        [ProtoMember(8, Name = @"CatPlayerList", DataFormat = DataFormat.Default)]
        public List<FuBenScenePlayerInfo> CatPlayerList
        {
            get { return _CatPlayerList; }
        }

        private readonly List<FuBenScenePlayerInfo> _MousePlayerList = new List<FuBenScenePlayerInfo>();
        /// <summary>
        /// Same encoding as CatPlayerList but with key 0x4A. Each player is placed in one list or
        /// the other by the sender, and nothing here checks for overlap between them.
        /// </summary>
        [ProtoMember(9, Name = @"MousePlayerList", DataFormat = DataFormat.Default)]
        public List<FuBenScenePlayerInfo> MousePlayerList
        {
            get { return _MousePlayerList; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Echoes RoomID and SceneID under tags 3 and 4, the same tags PushStartGame uses, so the
    /// values can be copied across directly.
    /// </summary>
    [Serializable, ProtoContract(Name = @"ReqGameInitFinished")]
    public class ReqGameInitFinished : IExtensible
    {
        private int _RoomID;
        [ProtoMember(3, IsRequired = true, Name = @"RoomID", DataFormat = DataFormat.TwosComplement)]
        public int RoomID
        {
            get { return _RoomID; }
            set { _RoomID = value; }
        }
        private ulong _SceneID;
        [ProtoMember(4, IsRequired = true, Name = @"SceneID", DataFormat = DataFormat.TwosComplement)]
        public ulong SceneID
        {
            get { return _SceneID; }
            set { _SceneID = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [Serializable, ProtoContract(Name = @"ResGameInitFinished")]
    public class ResGameInitFinished : IExtensible
    {       
        /// <summary>
        /// Value 3 is skipped and 4 means GameOver here, while 4 means GameStart in the other
        /// replies.
        /// </summary>
        [ProtoContract(Name = @"enRetCode")]
        public enum enRetCode
        {            
            [ProtoEnum(Name = @"enRetCode_OK", Value = 0)]
            enRetCode_OK = 0,            
            [ProtoEnum(Name = @"enRetCode_Fail", Value = 1)]
            enRetCode_Fail = 1,            
            [ProtoEnum(Name = @"enRetCode_NoRoom", Value = 2)]
            enRetCode_NoRoom = 2,            
            [ProtoEnum(Name = @"enRetCode_GameOver", Value = 4)]
            enRetCode_GameOver = 4,            
        }
  
        /// <summary>
        /// Required status under key 0x08, as in the other replies.
        /// </summary>
        private torvatra.ResGameInitFinished.enRetCode _iRet;
        [ProtoMember(1, IsRequired = true, Name = @"iRet", DataFormat = DataFormat.TwosComplement)]
        public torvatra.ResGameInitFinished.enRetCode iRet
        {
            get { return _iRet; }
            set { _iRet = value; }
        }
        private int _RoomID;
        [ProtoMember(3, IsRequired = true, Name = @"RoomID", DataFormat = DataFormat.TwosComplement)]
        public int RoomID
        {
            get { return _RoomID; }
            set { _RoomID = value; }
        }
        private ulong _SceneID;
        [ProtoMember(4, IsRequired = true, Name = @"SceneID", DataFormat = DataFormat.TwosComplement)]
        public ulong SceneID
        {
            get { return _SceneID; }
            set { _SceneID = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Carries RoomID, SceneID, a round number under tag 5 and a time value under tag 6. All four
    /// are required, so a round 0 with time 0 is still sent in full.
    /// </summary>
    [Serializable, ProtoContract(Name = @"PshGameRounds")]
    public class PshGameRounds : IExtensible
    {
        private int _RoomID;
        [ProtoMember(3, IsRequired = true, Name = @"RoomID", DataFormat = DataFormat.TwosComplement)]
        public int RoomID
        {
            get { return _RoomID; }
            set { _RoomID = value; }
        }
        private ulong _SceneID;
        [ProtoMember(4, IsRequired = true, Name = @"SceneID", DataFormat = DataFormat.TwosComplement)]
        public ulong SceneID
        {
            get { return _SceneID; }
            set { _SceneID = value; }
        }
        private int _Rounds;
        [ProtoMember(5, IsRequired = true, Name = @"Rounds", DataFormat = DataFormat.TwosComplement)]
        public int Rounds
        {
            get { return _Rounds; }
            set { _Rounds = value; }
        }
        private int _GameTime;
        /// <summary>
        /// An int encoded as a plain varint. The unit is not fixed by this class, and a negative
        /// value costs 10 bytes on the wire.
        /// </summary>
        [ProtoMember(6, IsRequired = true, Name = @"GameTime", DataFormat = DataFormat.TwosComplement)]
        public int GameTime
        {
            get { return _GameTime; }
            set { _GameTime = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Same RoomID, SceneID and Rounds tags as PshGameRounds but without GameTime. A parser can
    /// only tell the two apart through outer framing.
    /// </summary>
    [Serializable, ProtoContract(Name = @"PshGameRoundsOver")]
    public class PshGameRoundsOver : IExtensible
    {
        private int _RoomID;
        [ProtoMember(3, IsRequired = true, Name = @"RoomID", DataFormat = DataFormat.TwosComplement)]
        public int RoomID
        {
            get { return _RoomID; }
            set { _RoomID = value; }
        }
        private ulong _SceneID;
        [ProtoMember(4, IsRequired = true, Name = @"SceneID", DataFormat = DataFormat.TwosComplement)]
        public ulong SceneID
        {
            get { return _SceneID; }
            set { _SceneID = value; }
        }
        private int _Rounds;
        [ProtoMember(5, IsRequired = true, Name = @"Rounds", DataFormat = DataFormat.TwosComplement)]
        public int Rounds
        {
            get { return _Rounds; }
            set { _Rounds = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Generic envelope: the room and scene, a 64-bit source id, an int SubCmd and a byte payload.
    /// The class never inspects data, so how it is read depends on SubCmd and on code outside this
    /// file.
    /// </summary>
    [Serializable, ProtoContract(Name = @"BroadcastFuBenMsg")]
    public class BroadcastFuBenMsg : IExtensible
    {
        private int _RoomID;
        [ProtoMember(3, IsRequired = true, Name = @"RoomID", DataFormat = DataFormat.TwosComplement)]
        public int RoomID
        {
            get { return _RoomID; }
            set { _RoomID = value; }
        }
        private ulong _SceneID;
        [ProtoMember(4, IsRequired = true, Name = @"SceneID", DataFormat = DataFormat.TwosComplement)]
        public ulong SceneID
        {
            get { return _SceneID; }
            set { _SceneID = value; }
        }
        private ulong _Source;
        /// <summary>
        /// Encoded like uidPlayer, as an unsigned varint under key 0x28. It shares that type and
        /// that key, but this class does not tie the two together.
        /// </summary>
        [ProtoMember(5, IsRequired = true, Name = @"Source", DataFormat = DataFormat.TwosComplement)]
        public ulong Source
        {
            get { return _Source; }
            set { _Source = value; }
        }
        private int _SubCmd;
        /// <summary>
        /// A required varint under key 0x30. It is a plain int rather than an enum, so any value
        /// round-trips without a mapping check.
        /// </summary>
        [ProtoMember(6, IsRequired = true, Name = @"SubCmd", DataFormat = DataFormat.TwosComplement)]
        public int SubCmd
        {
			get { return _SubCmd; }
            set { _SubCmd = value; }
        }
        private byte[] _data;
        /// <summary>
        /// Written as bytes with wire type 2. A 3-byte payload becomes key 0x3A, length 0x03, then
        /// the three bytes. Decoding gives a new array rather than filling the old one.
        /// </summary>
        [ProtoMember(7, IsRequired = true, Name = @"data", DataFormat = DataFormat.Default)]
        public byte[] data
        {
            get { return _data; }
            set { _data = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
