/*
 * Declares protobuf-net message contracts for players and their actions. CarbonPlayerData carries
 * one player's full description and travels nested inside Carbon_CreatePlayer. Every other message
 * names players only through ulong fields (uid, uidCat, uidMouse), and the move and revive
 * messages add pbVector3 positions. Each class is a plain holder: backing fields sit behind
 * properties tagged with ProtoMember, and serialization walks those tags, so the numbers and not
 * the property names fix the wire layout. Every class also implements IExtensible, so fields it
 * does not recognize are kept in a side store instead of being dropped.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace torvatra
{
    /// <summary>
    /// Members 1 to 7 are required, so they are written even when they hold their default value (0
    /// or 0f). Only equipList is optional, and an empty list adds no bytes at all.
    /// </summary>
    [Serializable, ProtoContract(Name = @"CarbonPlayerData")]
    public class CarbonPlayerData : IExtensible
    {
        private ulong _uid;
        private string _name;
        private FuBenTeamType _teamType;
        private pbVector3 _pos;
        private float _rotate;
        private int _model;
        private int _facade;
        /// <summary>
        /// The list is readonly and created up front, so equipList is never null. protobuf-net
        /// fills it by calling Add on this same instance, which means merging data into an object
        /// that already has entries appends to them.
        /// </summary>
        private readonly List<int> _equipList = new List<int>();

        /// <summary>
        /// On an unsigned value TwosComplement is the ordinary varint. A uid of 300 takes two bytes
        /// (0xAC 0x02) after the one-byte tag, and larger ids grow one byte per seven bits.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong uid
        {
            get { return _uid; }
            set { _uid = value; }
        }

        [ProtoMember(2, IsRequired = true, Name = @"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }

        /// <summary>
        /// The enum goes on the wire as its underlying integer in varint form. Only the numeric
        /// value travels, so renumbering FuBenTeamType members changes what stored or in-flight
        /// data decodes to.
        /// </summary>
        [ProtoMember(3, IsRequired = true, Name = @"teamType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public FuBenTeamType teamType
        {
            get { return _teamType; }
            set { _teamType = value; }
        }

        [ProtoMember(4, IsRequired = true, Name = @"pos", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public pbVector3 pos
        {
            get { return _pos; }
            set { _pos = value; }
        }

        /// <summary>
        /// A float always takes four bytes on the wire, and FixedSize states that encoding
        /// outright. A rotation of 0.5f costs the same as 359.9f.
        /// </summary>
        [ProtoMember(5, IsRequired = true, Name = @"rotate", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float rotate
        {
            get { return _rotate; }
            set { _rotate = value; }
        }

        [ProtoMember(6, IsRequired = true, Name = @"model", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int model
        {
            get { return _model; }
            set { _model = value; }
        }

        [ProtoMember(7, IsRequired = true, Name = @"facade", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int facade
        {
            get { return _facade; }
            set { _facade = value; }
        }

        /// <summary>
        /// There is no IsPacked, so each id is written with its own one-byte tag. {5, 12, 300}
        /// costs 1+1, 1+1 and 1+2, which is 7 bytes. A negative id under TwosComplement takes ten
        /// bytes.
        /// </summary>
        [ProtoMember(8, Name = @"equipList", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public List<int> equipList
        {
            get { return _equipList; }
        }

        /// <summary>
        /// Starts null. The GetExtensionObject implementation below creates it only when called
        /// with createIfMissing set to true. protobuf-net parks fields with unrecognized tags here,
        /// so those fields survive a read followed by a write.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Holds one CarbonPlayerData as a length-delimited submessage under tag 1. The player's fields
    /// therefore sit nested inside this message rather than flattened into it.
    /// </summary>
    [Serializable, ProtoContract(Name = @"Carbon_CreatePlayer")]
    public class Carbon_CreatePlayer : IExtensible
    {
        private CarbonPlayerData _player;

        [ProtoMember(1, IsRequired = true, Name = @"player", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public CarbonPlayerData player
        {
            get { return _player; }
            set { _player = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Position and velocity are separate nested pbVector3 submessages under tags 2 and 3. Swapping
    /// those numbers would make a receiver read one as the other.
    /// </summary>
    [Serializable, ProtoContract(Name = @"Carbon_PlayerMove")]
    public class Carbon_PlayerMove : IExtensible
    {
        private ulong _uid;
        private pbVector3 _position;
        private pbVector3 _velocity;

        [ProtoMember(1, IsRequired = true, Name = @"uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong uid
        {
            get { return _uid; }
            set { _uid = value; }
        }

        [ProtoMember(2, IsRequired = true, Name = @"position", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public pbVector3 position
        {
            get { return _position; }
            set { _position = value; }
        }

        [ProtoMember(3, IsRequired = true, Name = @"velocity", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public pbVector3 velocity
        {
            get { return _velocity; }
            set { _velocity = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Uses the same tags 1 (uid) and 2 (position) as the first two fields of Carbon_PlayerMove.
    /// Protobuf bytes carry no type name, so the receiver must learn which class to deserialize
    /// into from outside the payload.
    /// </summary>
    [Serializable, ProtoContract(Name = @"Carbon_PlayerRevive")]
    public class Carbon_PlayerRevive : IExtensible
    {

        private ulong _uid;
        private pbVector3 _position;

        [ProtoMember(1, IsRequired = true, Name = @"uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong uid
        {
            get { return _uid; }
            set { _uid = value; }
        }

        [ProtoMember(2, IsRequired = true, Name = @"position", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public pbVector3 position
        {
            get { return _position; }
            set { _position = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// The whole message is one required varint uid under tag 1. Its bytes are identical to those
    /// of Carbon_Accelerate and Carbon_CatDetect for the same number.
    /// </summary>
    [Serializable, ProtoContract(Name = @"Carbon_PlayerJump")]
    public class Carbon_PlayerJump : IExtensible
    {
        private ulong _uid;

        [ProtoMember(1, IsRequired = true, Name = @"uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong uid
        {
            get { return _uid; }
            set { _uid = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// uidCat is required, but uidMouse is optional. When uidMouse is absent from the input it
    /// stays at its initial 0, so a reader sees 0 in that case.
    /// </summary>
    [Serializable, ProtoContract(Name = @"Carbon_CatchMouse")]
    public class Carbon_CatchMouse : IExtensible
    {
        private ulong _uidCat;
        private ulong _uidMouse;

        [ProtoMember(1, IsRequired = true, Name = @"uidCat", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong uidCat
        {
            get { return _uidCat; }
            set { _uidCat = value; }
        }

        [ProtoMember(2, IsRequired = false, Name = @"uidMouse", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(0f)]
        public ulong uidMouse
        {
            get { return _uidMouse; }
            set { _uidMouse = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Only the uidCat is sent, under tag 1, which is the same layout as the single-uid messages
    /// above.
    /// </summary>
    [Serializable, ProtoContract(Name = @"Carbon_CatDetect")]
    public class Carbon_CatDetect : IExtensible
    {
        private ulong _uidCat;

        [ProtoMember(1, IsRequired = true, Name = @"uidCat", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong uidCat
        {
            get { return _uidCat; }
            set { _uidCat = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// isCatched is a required bool, so false is still written as a varint 0 and true as 1. Both
    /// ids are required as well, so all three fields always appear.
    /// </summary>
    [Serializable, ProtoContract(Name = @"Carbon_BeenCatch")]
    public class Carbon_BeenCatch : IExtensible
    {
        private bool _isCatched;
        private ulong _uidCat;
        private ulong _uidMouse;

        [ProtoMember(1, IsRequired = true, Name = @"isCatched", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool isCatched
        {
            get { return _isCatched; }
            set { _isCatched = value; }
        }

        [ProtoMember(2, IsRequired = true, Name = @"uidCat", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong uidCat
        {
            get { return _uidCat; }
            set { _uidCat = value; }
        }

        [ProtoMember(3, IsRequired = true, Name = @"uidMouse", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong uidMouse
        {
            get { return _uidMouse; }
            set { _uidMouse = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// changeID is optional with default 0. A value of 0 is left out of the output, and an absent
    /// field reads back as 0. isChangeTo and uidMouse are always written.
    /// </summary>
    [Serializable, ProtoContract(Name = @"Carbon_MouseChange")]
    public class Carbon_MouseChange : IExtensible
    {
        private bool _isChangeTo;
        private ulong _uidMouse;
        private int _changeID;

        [ProtoMember(1, IsRequired = true, Name = @"isChangeTo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool isChangeTo
        {
            get { return _isChangeTo; }
            set { _isChangeTo = value; }
        }

        [ProtoMember(2, IsRequired = true, Name = @"uidMouse", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong uidMouse
        {
            get { return _uidMouse; }
            set { _uidMouse = value; }
        }

        [ProtoMember(3, IsRequired = false, Name = @"changeID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(default(int))]
        public int changeID
        {
            get { return _changeID; }
            set { _changeID = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Same single required uid at tag 1 as Carbon_PlayerJump, so the two messages produce
    /// identical bytes for the same uid.
    /// </summary>
    [Serializable, ProtoContract(Name = @"Carbon_Accelerate")]
    public class Carbon_Accelerate : IExtensible
    {
        private ulong _uid;

        [ProtoMember(1, IsRequired = true, Name = @"uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong uid
        {
            get { return _uid; }
            set { _uid = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
