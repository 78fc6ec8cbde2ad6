/*
 * Defines protobuf-net contracts for FuBen skill props and for querying a FuBen room.
 * FuBenSkillPropInfo is the shared payload: ResUserFuBenSkillProp returns it with a result code
 * and room and scene ids, and PshUserFuBenSkillProp carries it alone. ReqGetFuBenRoomInfo asks by
 * RoomID, and ResGetFuBenRoomInfo answers with a code, the room id, optional room details and
 * owner, a team type and two player lists. Optional members are left off the wire while they hold
 * their declared defaults, so a reader cannot tell a default value from an absent one.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;
namespace torvatra
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ResUserFuBenSkillProp")]
    public partial class ResUserFuBenSkillProp : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Starts as OK and, being required, is written even if no handler sets it.
        /// </summary>
        private ResUserFuBenSkillProp.enRetCode _iRet = ResUserFuBenSkillProp.enRetCode.enRetCode_OK;

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"iRet", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ResUserFuBenSkillProp.enRetCode iRet
        {
            get { return this._iRet; }
            set { this._iRet = value; }
        }
        [global::ProtoBuf.ProtoContract(Name = @"enRetCode")]
        public enum enRetCode
        {
            /// <summary>
            /// Because two names share 0, Enum.ToString on a decoded 0 may print either one;
            /// compare values rather than name strings. No member has the value 3, and GameOver is
            /// 4 here, although ResPauseFuBen uses 2 for that name.
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name = @"enRetCode_OK", Value = 0)]
            enRetCode_OK = 0,
            /// <summary>Same value as enRetCode_OK; SkillItemManager compares against this name.</summary>
            [global::ProtoBuf.ProtoEnum(Name = @"enRetCode_Sucess", Value = 0)]
            enRetCode_Sucess = 0,

            [global::ProtoBuf.ProtoEnum(Name = @"enRetCode_Fail", Value = 1)]
            enRetCode_Fail = 1,

            [global::ProtoBuf.ProtoEnum(Name = @"enRetCode_NoRoom", Value = 2)]
            enRetCode_NoRoom = 2,

            [global::ProtoBuf.ProtoEnum(Name = @"enRetCode_GameOver", Value = 4)]
            enRetCode_GameOver = 4,

            [global::ProtoBuf.ProtoEnum(Name = @"enRetCode_NoGoods", Value = 5)]
            enRetCode_NoGoods = 5
        }

        private int _RoomID;
        /// <summary>
        /// RoomID uses tag 2 here, while ReqGetFuBenRoomInfo and the SingleFuBen requests put it at
        /// tag 3. Each class must keep the numbers its own peer uses.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"RoomID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int RoomID
        {
            get { return this._RoomID; }
            set { this._RoomID = value; }
        }
        private ulong _SceneID;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"SceneID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong SceneID
        {
            get { return this._SceneID; }
            set { this._SceneID = value; }
        }

        private FuBenSkillPropInfo _itemInfo = null;
        /// <summary>
        /// Required nested message that starts null, so a sender assigns itemInfo before writing. A
        /// nested message is written as a length-prefixed block under tag 4.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"itemInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public FuBenSkillPropInfo itemInfo
        {
            get { return _itemInfo; }
            set { _itemInfo = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;


        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PshUserFuBenSkillProp")]
    public partial class PshUserFuBenSkillProp : global::ProtoBuf.IExtensible
    {
        private FuBenSkillPropInfo _itemInfo = null;

        /// <summary>
        /// Same payload type as ResUserFuBenSkillProp, but at tag 1, because this message carries
        /// nothing else.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"itemInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public FuBenSkillPropInfo itemInfo
        {
            get { return _itemInfo; }
            set { _itemInfo = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;


        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"FuBenSkillPropInfo")]
    public partial class FuBenSkillPropInfo : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// A new instance holds 0, which no enType member names. Because iType is required, that 0
        /// is written unless iType is set first.
        /// </summary>
        private FuBenSkillPropInfo.enType _iType;

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"iType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public FuBenSkillPropInfo.enType iType
        {
            get { return this._iType; }
            set { this._iType = value; }
        }
        private ulong _uidActor;
        [global::ProtoBuf.ProtoMember(2, IsRequired=true, Name=@"uidActor", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong uidActor
        {
            get { return this._uidActor; }
            set { this._uidActor = value; }
        }
        private ulong _uidItem = default(ulong);
        /// <summary>
        /// This member and itemId, targetPos and uidTarget are optional and are left off the wire
        /// while they are 0 or null. So an id of 0 cannot be told apart from no id, and a message
        /// carries only the members that were set.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"uidItem", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(ulong))]
        public ulong uidItem
        {
            get { return this._uidItem; }
            set { this._uidItem = value; }
        }
        private int _itemId = default(int);
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"itemId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int itemId
        {
            get { return this._itemId; }
            set { this._itemId = value; }
        }
        private pbVector3 _targetPos = null;
        /// <summary>
        /// Nested message at tag 5, written only when not null; a decoded message without it keeps
        /// targetPos null.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"targetPos", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(null)]
        public pbVector3 targetPos
        {
            get { return _targetPos; }
            set { _targetPos = value; }
        }
        private ulong _uidTarget = default(ulong);
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"uidTarget", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(ulong))]
        public ulong uidTarget
        {
            get { return this._uidTarget; }
            set { this._uidTarget = value; }
        }
            /// <summary>
            /// Numbering starts at 1, so the zero value of the field is not a member.
            /// </summary>
            [global::ProtoBuf.ProtoContract(Name = @"enType")]
        public enum enType
        {
                
            [global::ProtoBuf.ProtoEnum(Name = @"enItemTarget", Value = 1)]
            enItemTarget = 1,
                
            [global::ProtoBuf.ProtoEnum(Name = @"enItemPos", Value = 2)]
            enItemPos = 2,

            [global::ProtoBuf.ProtoEnum(Name = @"enOnlyTarget", Value = 3)]
            enOnlyTarget = 3,

            [global::ProtoBuf.ProtoEnum(Name = @"enOnlyItem", Value = 4)]
            enOnlyItem = 4,

            [global::ProtoBuf.ProtoEnum(Name = @"enBagItem", Value = 5)]
            enBagItem = 5
        }

        private global::ProtoBuf.IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ReqGetFuBenRoomInfo")]
    public partial class ReqGetFuBenRoomInfo : global::ProtoBuf.IExtensible
    {
        private int _RoomID;
        /// <summary>
        /// The only field in the request, at tag 3; tags 1 and 2 are unused.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"RoomID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int RoomID
        {
            get { return this._RoomID; }
            set { this._RoomID = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ResGetFuBenRoomInfo")]
    public partial class ResGetFuBenRoomInfo : global::ProtoBuf.IExtensible
    {

        /// <summary>
        /// Starts as OK and is always written. NoRoom (2) and NoInRoom (3) are separate failure
        /// codes.
        /// </summary>
        private ResGetFuBenRoomInfo.enRetCode _iRet = ResGetFuBenRoomInfo.enRetCode.enRetCode_OK;
        [global::ProtoBuf.ProtoMember(1, IsRequired=true, Name=@"iRet", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ResGetFuBenRoomInfo.enRetCode iRet
        {
            get { return this._iRet; }
            set { this._iRet = value; }
        }
        [global::ProtoBuf.ProtoContract(Name=@"enRetCode")]
        public enum enRetCode
        {
                
            [global::ProtoBuf.ProtoEnum(Name=@"enRetCode_OK", Value=0)]
            enRetCode_OK = 0,
                
            [global::ProtoBuf.ProtoEnum(Name=@"enRetCode_Fail", Value=1)]
            enRetCode_Fail = 1,
                
            [global::ProtoBuf.ProtoEnum(Name=@"enRetCode_NoRoom", Value=2)]
            enRetCode_NoRoom = 2,
                
            [global::ProtoBuf.ProtoEnum(Name=@"enRetCode_NoInRoom", Value=3)]
            enRetCode_NoInRoom = 3
        }
  
        private int _RoomID;
        [global::ProtoBuf.ProtoMember(2, IsRequired=true, Name=@"RoomID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int RoomID
        {
            get { return this._RoomID; }
            set { this._RoomID = value; }
        }

        private FuBenRoomInfo _RoomInfo = null;
        /// <summary>
        /// Optional, so it is absent while null. A reply whose iRet is not OK can still decode with
        /// RoomInfo null, so readers check it before use.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired=false, Name=@"RoomInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(null)]
        public FuBenRoomInfo RoomInfo
        {
            get { return _RoomInfo ; }
            set { _RoomInfo = value; }
        }
        private ulong _uidOwner = default(ulong);
        /// <summary>
        /// Omitted from the wire while 0, so 0 on the reader's side means either an owner id of 0
        /// or no owner sent.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired=false, Name=@"uidOwner", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(ulong))]
        public ulong uidOwner
        {
            get { return this._uidOwner; }
            set { this._uidOwner = value; }
        }

        private FuBenTeamType _MyTeamType;
        /// <summary>
        /// Optional with DefaultValue FuBenTeamType_Cat, so protobuf-net omits it when it equals
        /// that member. A decoded reply without tag 5 keeps whatever a new instance starts with,
        /// which is the enum's zero value, since the field has no initializer.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired=false, Name=@"MyTeamType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(FuBenTeamType.FuBenTeamType_Cat)]
        public FuBenTeamType MyTeamType
        {
            get { return _MyTeamType ; }
            set { _MyTeamType = value; }
        }
        /// <summary>
        /// Repeated nested messages at tag 6; each player is its own length-prefixed entry. The
        /// list is readonly and get-only, so decoding appends to this instance, and an empty team
        /// writes nothing.
        /// </summary>
        private readonly global::System.Collections.Generic.List<FuBenRoomPlayer> _CatTeamPlayer = new global::System.Collections.Generic.List<FuBenRoomPlayer>();
        [global::ProtoBuf.ProtoMember(6, Name=@"CatTeamPlayer", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<FuBenRoomPlayer> CatTeamPlayer
        {
            get { return _CatTeamPlayer; }
        }
	private readonly global::System.Collections.Generic.List<FuBenRoomPlayer> _MouseTeamPlayer = new global::System.Collections.Generic.List<FuBenRoomPlayer>();
        /// <summary>
        /// Same layout as CatTeamPlayer but at tag 7, so the two teams stay distinct on the wire
        /// only by tag number.
        /// </summary>
        [global::ProtoBuf.ProtoMember(7, Name=@"MouseTeamPlayer", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<FuBenRoomPlayer> MouseTeamPlayer
        {
            get { return _MouseTeamPlayer; }
        }
        private global::ProtoBuf.IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
