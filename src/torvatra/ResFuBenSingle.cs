/*
 * Defines the protobuf-net message contracts for the single FuBen flow (get info, open, pause,
 * restart, turn card) and for inviting a friend into a game. Each class is a plain holder whose
 * properties map to numbered protobuf fields. The peer matches fields by those numbers, not by
 * property names, so a request and its response line up only where they share tag numbers, such as
 * FuBenLevel at 2 and GateLevel at 3. Every class keeps an extension object, so fields with tags
 * it does not declare survive a decode and re-encode. Each response nests its own enRetCode, and
 * its iRet starts at OK.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;

namespace torvatra
{
    #region SingleFuBen

    [Serializable, ProtoContract(Name = @"ReqGetSingleFuBenInfo")]
    public partial class ReqGetSingleFuBenInfo : global::ProtoBuf.IExtensible
    {

        private ulong _uidActor;
        /// <summary>
        /// IsRequired = true makes protobuf-net write the value even when it is 0, so the peer
        /// always finds field 6. TwosComplement encodes a ulong as a plain varint, so 300 becomes
        /// the two bytes 0xAC 0x02 and small ids stay short.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name = @"uidActor", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong uidActor
        {
            get { return this._uidActor; }
            set { this._uidActor = value; }
        }
        /// <summary>
        /// Holds any fields the peer sends with tag numbers this class does not declare.
        /// protobuf-net stores them here on decode and writes them back on encode, so relaying a
        /// message keeps data from a peer that added fields.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// Explicit interface member that protobuf-net calls. Extensible.GetExtensionObject creates
        /// the backing store only when createIfMissing is true, so a message with no unknown fields
        /// never allocates one.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    }

    [Serializable, ProtoContract(Name = @"ResGetSingleFuBenInfo")]
    public partial class ResGetSingleFuBenInfo : global::ProtoBuf.IExtensible
    {
        private ulong _uidActor;
        /// <summary>
        /// Uses the same tag 6 for the actor id as the request, while the level fields sit at 2 and
        /// 3; no field in this message uses tag 1.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name = @"uidActor", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong uidActor
        {
            get { return this._uidActor; }
            set { this._uidActor = value; }
        }

        /// <summary>
        /// TorvatraFuBenLevel is written as a plain integer, so an unknown value from a newer
        /// server reaches this enum as an unnamed number rather than failing.
        /// </summary>
        private TorvatraFuBenLevel _FuBenLevel;
        /// <summary>
        /// Tag 2 here and in the other SingleFuBen messages. PushGameFriendRequest carries
        /// FuBenLevel at tag 4, so code that copies between those messages must map by property,
        /// not by tag number.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired=true, Name=@"FuBenLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public TorvatraFuBenLevel FuBenLevel
        {
            get { return this._FuBenLevel;}
            set { this._FuBenLevel= value; }
        }
        private Int32 _GateLevel;
        /// <summary>
        /// Signed and TwosComplement rather than ZigZag, so values 0 to 127 take one byte but a
        /// negative GateLevel such as -1 takes ten. Being required, it is written even when 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"GateLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public Int32 GateLevel
        {
            get { return _GateLevel; }
            set { _GateLevel = value; }
        }


        private global::ProtoBuf.IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PshUpdateSingleFuBenInfo")]
    public partial class PshUpdateSingleFuBenInfo : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Uses the same three tags (6, 2, 3) with the same types as ResGetSingleFuBenInfo, so the
        /// bytes of either decode cleanly into the other. Only the message slot they arrive in
        /// tells them apart.
        /// </summary>
        private ulong _uidActor;
        [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name = @"uidActor", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong uidActor
        {
            get { return this._uidActor; }
            set { this._uidActor = value; }
        }

        private TorvatraFuBenLevel _FuBenLevel;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"FuBenLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public TorvatraFuBenLevel FuBenLevel
        {
            get { return this._FuBenLevel; }
            set { this._FuBenLevel = value; }
        }
        private Int32 _GateLevel;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"GateLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public Int32 GateLevel
        {
            get { return _GateLevel; }
            set { _GateLevel = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ReqOpenSingleFuBen")]
    public partial class ReqOpenSingleFuBen : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// The request carries no actor id, only the chosen FuBenLevel and GateLevel, at the same
        /// tags 2 and 3 that ResOpenSingleFuBen also uses.
        /// </summary>
        private TorvatraFuBenLevel _FuBenLevel;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"FuBenLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public TorvatraFuBenLevel FuBenLevel
        {
            get { return this._FuBenLevel; }
            set { this._FuBenLevel = value; }
        }
        private Int32 _GateLevel;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"GateLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public Int32 GateLevel
        {
            get { return _GateLevel; }
            set { _GateLevel = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ResOpenSingleFuBen")]
    public partial class ResOpenSingleFuBen : global::ProtoBuf.IExtensible
    {

        /// <summary>
        /// A new response starts as enRetCode_OK, and because iRet is required that 0 is written
        /// even if nothing assigns it. A handler that fails must set a code explicitly, or the peer
        /// reads success.
        /// </summary>
        private ResOpenSingleFuBen.enRetCode _iRet = ResOpenSingleFuBen.enRetCode.enRetCode_OK;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"iRet", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ResOpenSingleFuBen.enRetCode iRet
        {
            get { return this._iRet; }
            set { this._iRet = value; }
        }
        /// <summary>
        /// Each response nests its own enRetCode, so codes are not shared across messages. Here 2
        /// means enRetCode_ActorLvLimit, while in ResPauseFuBen 2 means enRetCode_GameOver. Always
        /// compare against the enum of the message actually received.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name = @"enRetCode")]
        public enum enRetCode
        {

            [global::ProtoBuf.ProtoEnum(Name = @"enRetCode_OK", Value = 0)]
            enRetCode_OK = 0,

            [global::ProtoBuf.ProtoEnum(Name = @"enRetCode_Fail", Value = 1)]
            enRetCode_Fail = 1,

            [global::ProtoBuf.ProtoEnum(Name = @"enRetCode_ActorLvLimit", Value = 2)]
            enRetCode_ActorLvLimit = 2,

            [global::ProtoBuf.ProtoEnum(Name = @"enRetCode_GateLvLimit", Value = 3)]
            enRetCode_GateLvLimit = 3,

            [global::ProtoBuf.ProtoEnum(Name = @"enRetCode_NoGateLv", Value = 4)]
            enRetCode_NoGateLv = 4
        }

        private TorvatraFuBenLevel _FuBenLevel;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"FuBenLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public TorvatraFuBenLevel FuBenLevel
        {
            get { return this._FuBenLevel; }
            set { this._FuBenLevel = value; }
        }
        private Int32 _GateLevel;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"GateLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public Int32 GateLevel
        {
            get { return _GateLevel; }
            set { _GateLevel = value; }
        }
        private torvatra.FuBenRoomInfo _RoomInfo = null;
        /// <summary>
        /// Optional with a null default, so protobuf-net writes nothing for tag 4 while it is null.
        /// A decoded response without the field leaves RoomInfo null, so readers check for null
        /// before use.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"RoomInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public torvatra.FuBenRoomInfo RoomInfo
        {
            get { return _RoomInfo; }
            set { _RoomInfo = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ReqPauseFuBen")]
    public partial class ReqPauseFuBen : global::ProtoBuf.IExtensible
    {
        private int _RoomID;
        /// <summary>
        /// The room is named only by RoomID at tag 3, the same tag that ReqRestartFuBen,
        /// ReqTurnCard, ResTurnCard and ReqGetFuBenRoomInfo use; tags 1 and 2 are unused in this
        /// request.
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

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ResPauseFuBen")]
    public partial class ResPauseFuBen : global::ProtoBuf.IExtensible
    {

        /// <summary>
        /// The reply carries only iRet and no RoomID, so on its own it does not say which room it
        /// refers to; the caller has to pair it with the request it sent.
        /// </summary>
        private ResPauseFuBen.enRetCode _iRet = ResPauseFuBen.enRetCode.enRetCode_OK;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"iRet", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ResPauseFuBen.enRetCode iRet
        {
            get { return this._iRet; }
            set { this._iRet = value; }
        }
        [global::ProtoBuf.ProtoContract(Name = @"enRetCode")]
        public enum enRetCode
        {

            [global::ProtoBuf.ProtoEnum(Name = @"enRetCode_OK", Value = 0)]
            enRetCode_OK = 0,

            [global::ProtoBuf.ProtoEnum(Name = @"enRetCode_Fail", Value = 1)]
            enRetCode_Fail = 1,

            [global::ProtoBuf.ProtoEnum(Name = @"enRetCode_GameOver", Value = 2)]
            enRetCode_GameOver = 2
        }

        private global::ProtoBuf.IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ReqRestartFuBen")]
    public partial class ReqRestartFuBen : global::ProtoBuf.IExtensible
    {
        private int _RoomID;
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

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ResRestartFuBen")]
    public partial class ResRestartFuBen : global::ProtoBuf.IExtensible
    {

        /// <summary>
        /// Holds the same three code values as ResPauseFuBen, but as a distinct nested type, so a
        /// value of one cannot be assigned to the other without a cast.
        /// </summary>
        private ResRestartFuBen.enRetCode _iRet = ResRestartFuBen.enRetCode.enRetCode_OK;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"iRet", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ResRestartFuBen.enRetCode iRet
        {
            get { return this._iRet; }
            set { this._iRet = value; }
        }
        [global::ProtoBuf.ProtoContract(Name = @"enRetCode")]
        public enum enRetCode
        {

            [global::ProtoBuf.ProtoEnum(Name = @"enRetCode_OK", Value = 0)]
            enRetCode_OK = 0,

            [global::ProtoBuf.ProtoEnum(Name = @"enRetCode_Fail", Value = 1)]
            enRetCode_Fail = 1,

            [global::ProtoBuf.ProtoEnum(Name = @"enRetCode_GameOver", Value = 2)]
            enRetCode_GameOver = 2
        }

        private global::ProtoBuf.IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ReqTurnCard")]
    public partial class ReqTurnCard : global::ProtoBuf.IExtensible
    {
        private int _RoomID;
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

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ResTurnCard")]
    public partial class ResTurnCard : global::ProtoBuf.IExtensible
    {

        /// <summary>
        /// Starts as OK and is always written. This enum has only OK and Fail, so any other decoded
        /// number is an unnamed value.
        /// </summary>
        private ResTurnCard.enRetCode _iRet = ResTurnCard.enRetCode.enRetCode_OK;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"iRet", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ResTurnCard.enRetCode iRet
        {
            get { return this._iRet; }
            set { this._iRet = value; }
        }
        [global::ProtoBuf.ProtoContract(Name = @"enRetCode")]
        public enum enRetCode
        {

            [global::ProtoBuf.ProtoEnum(Name = @"enRetCode_OK", Value = 0)]
            enRetCode_OK = 0,

            [global::ProtoBuf.ProtoEnum(Name = @"enRetCode_Fail", Value = 1)]
            enRetCode_Fail = 1
        }

        /// <summary>
        /// Repeated field without packing, so each id is written as its own tag-2 entry and an
        /// empty list writes nothing. The list is readonly and has no setter, so protobuf-net
        /// appends decoded ids into this existing instance, and senders fill it with Add rather
        /// than replacing it.
        /// </summary>
        private readonly global::System.Collections.Generic.List<int> _goodsID = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(2, Name = @"goodsID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public List<int> goodsID
        {
            get { return _goodsID; }
        }

        private int _RoomID;
        /// <summary>
        /// RoomID sits at tag 3, matching ReqTurnCard, so the response carries the same room id
        /// field as the request that produced it.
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

    #endregion    

    #region AIFuben
    
    
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ReqGameInviteFriend")]
    public partial class ReqGameInviteFriend : global::ProtoBuf.IExtensible
    {
        private ulong _uidActor;
        /// <summary>
        /// The actor id sits at tag 2 here, not 6 as in the SingleFuBen messages; numbering in this
        /// group is independent of the group above.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"uidActor", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong uidActor
        {
            get { return this._uidActor; }
            set { this._uidActor = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ResGameInviteFriend")]
    public partial class ResGameInviteFriend : global::ProtoBuf.IExtensible
    {

        /// <summary>
        /// Starts as OK and, being required, is written even when unchanged. Codes 0 to 4 are named
        /// below, and a decoded number outside them stays an unnamed value.
        /// </summary>
        private ResGameInviteFriend.enRetCode _iRet = ResGameInviteFriend.enRetCode.enRetCode_OK;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"iRet", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ResGameInviteFriend.enRetCode iRet
        {
            get { return this._iRet; }
            set { this._iRet = value; }
        }
        [global::ProtoBuf.ProtoContract(Name = @"enRetCode")]
        public enum enRetCode
        {

            [global::ProtoBuf.ProtoEnum(Name = @"enRetCode_OK", Value = 0)]
            enRetCode_OK = 0,

            [global::ProtoBuf.ProtoEnum(Name = @"enRetCode_Fail", Value = 1)]
            enRetCode_Fail = 1,

            [global::ProtoBuf.ProtoEnum(Name = @"enRetCode_FailGameing", Value = 2)]
            enRetCode_FailGameing = 2,

            [global::ProtoBuf.ProtoEnum(Name = @"enRetCode_FailLevel", Value = 3)]
            enRetCode_FailLevel = 3,

            [global::ProtoBuf.ProtoEnum(Name = @"enRetCode_Offline", Value = 4)]
            enRetCode_Offline = 4
        }

        private global::ProtoBuf.IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PushGameFriendRequest")]
    public partial class PushGameFriendRequest : global::ProtoBuf.IExtensible
    {

        private ulong _uidActor;
        /// <summary>
        /// Tags run from 2 through 6, and nothing uses tag 1. uidActor, ActorName, FuBenLevel and
        /// RoomID are required and always written; ActorName is a length-prefixed UTF-8 string on
        /// the wire.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"uidActor", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong uidActor
        {
            get { return this._uidActor; }
            set { this._uidActor = value; }
        }

        private string _ActorName;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"ActorName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string ActorName
        {
            get { return this._ActorName; }
            set { this._ActorName = value; }
        }

        private TorvatraFuBenLevel _FuBenLevel;
        /// <summary>
        /// FuBenLevel uses tag 4 in this message, unlike tag 2 in the SingleFuBen messages.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"FuBenLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public TorvatraFuBenLevel FuBenLevel
        {
            get { return this._FuBenLevel; }
            set { this._FuBenLevel = value; }
        }

        private int _RoomID;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name = @"RoomID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int RoomID
        {
            get { return this._RoomID; }
            set { this._RoomID = value; }
        }

        /// <summary>
        /// Starts as an empty string and, because it is optional with DefaultValue(""), is left off
        /// the wire while empty. A decoded push without tag 6 therefore keeps "" from the
        /// initializer rather than null.
        /// </summary>
        private string _Password = string.Empty;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"Password", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
        public string Password
        {
            get { return this._Password; }
            set { this._Password = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    }

    #endregion AI
}
