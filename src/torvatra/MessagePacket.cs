/*
 * Defines the protobuf-net messages that push an actor's whole state to the client. PushBuildActor
 * bundles the basic, packet and home data, which are always written, with optional task, skill,
 * equipment, buffer, chat, union and power sections. Two of those sections, ActorUnionData and
 * ActorPowerValue, are declared here. Each class is a plain property bag that protobuf-net reads
 * and writes by the tag numbers in its ProtoMember attributes. Those numbers, not the property
 * names or their order, fix the wire layout. Every class keeps an extension object, so fields with
 * tags it does not declare survive a read.
 */
namespace torvatra
{
    /// <summary>
    /// The union section of an actor. Its tags start at 2, so a field that arrives with tag 1 has
    /// no property and is held only in the extension object.
    /// </summary>
    [ProtoBuf.ProtoContract(Name = @"ActorUnionData")]
    [global::System.Serializable]
    public class ActorUnionData : ProtoBuf.IExtensible
    {
        private ulong _unionID;
        /// <summary>
        /// IsRequired makes protobuf-net write this member even when it equals its default, so a
        /// zero ID still appears on the wire. TwosComplement encodes it as a plain varint.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"unionID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong unionID
        {
            get { return _unionID; }
            set { _unionID = value; }
        }

        private string _unionName;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"unionName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string unionName
        {
            get { return _unionName; }
            set { _unionName = value; }
        }

        /// <summary>
        /// The enum travels as its underlying integer in a varint. Renumbering enUnionDuty members
        /// changes what peers built against the old numbers read.
        /// </summary>
        private enUnionDuty _unionDuty;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"unionDuty", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public enUnionDuty unionDuty
        {
            get { return _unionDuty; }
            set { _unionDuty = value; }
        }

        /// <summary>
        /// Nested message members are written as length-delimited sub-messages. Their content is
        /// defined by UnionDutyUpDataList and UnionLevelDataList, which this class only holds.
        /// </summary>
        private UnionDutyUpDataList _dutyUpDataList;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name = @"dutyUpDataList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public UnionDutyUpDataList dutyUpDataList
        {
            get { return _dutyUpDataList; }
            set { _dutyUpDataList = value; }
        }

        private UnionLevelDataList _unionLevelDataList;
        [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name = @"unionLevelDataList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public UnionLevelDataList unionLevelDataList
        {
            get { return _unionLevelDataList; }
            set { _unionLevelDataList = value; }
        }

        /// <summary>
        /// Backing store for unknown fields. ProtoBuf.Extensible creates it when createIfMissing is
        /// true; otherwise it returns whatever is already stored, which may be null.
        /// </summary>
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Three unsigned counters, all required, so zeros are still sent. As in ActorUnionData, the
    /// tags begin at 2.
    /// </summary>
    [ProtoBuf.ProtoContract(Name = @"ActorPowerValue")]
    [global::System.Serializable]
    public class ActorPowerValue : ProtoBuf.IExtensible
    {
        private uint _value;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"value", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint value
        {
            get { return _value; }
            set { _value = value; }
        }

        private uint _dayTimeOnline;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"dayTimeOnline", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint dayTimeOnline
        {
            get { return _dayTimeOnline; }
            set { _dayTimeOnline = value; }
        }

        /// <summary>
        /// Held as a uint rather than a bool. The class puts no range on it, so any value read from
        /// the peer is kept as it is.
        /// </summary>
        private uint _isBindID;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"isBindID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint isBindID
        {
            get { return _isBindID; }
            set { _isBindID = value; }
        }

        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Tags 1 to 3 are required and always written. Tags 4 to 10 are optional with a null default:
    /// a section left null is omitted from the stream and arrives as null, so readers must
    /// null-check each one before use.
    /// </summary>
    [ProtoBuf.ProtoContract(Name = @"PushBuildActor")]
    [global::System.Serializable]
    public class PushBuildActor : ProtoBuf.IExtensible
    {
        private ClientActorBasicData _actorBasiceData;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"actorBasiceData", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public ClientActorBasicData actorBasiceData
        {
            get { return _actorBasiceData; }
            set { _actorBasiceData = value; }
        }

        private ClientActorPacketData _actorPacketData;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"actorPacketData", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public ClientActorPacketData actorPacketData
        {
            get { return _actorPacketData; }
            set { _actorPacketData = value; }
        }

        private ClientHomeData _actorHomeData;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"actorHomeData", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public ClientHomeData actorHomeData
        {
            get { return _actorHomeData; }
            set { _actorHomeData = value; }
        }

        /// <summary>
        /// The explicit null initialiser matches the DefaultValue(null) attribute. protobuf-net
        /// skips writing a member equal to its declared default, and a reader that never sees tag 4
        /// leaves the field at this null.
        /// </summary>
        private ClientTaskData _actorTaskData = null;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"actorTaskData", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public ClientTaskData actorTaskData
        {
            get { return _actorTaskData; }
            set { _actorTaskData = value; }
        }

        private ActorSkillData _actorSkillData = null;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"actorSkillData", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public ActorSkillData actorSkillData
        {
            get { return _actorSkillData; }
            set { _actorSkillData = value; }
        }

        private ActorEquipData _actorEquipData = null;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"actorEquipData", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public ActorEquipData actorEquipData
        {
            get { return _actorEquipData; }
            set { _actorEquipData = value; }
        }

        private ActorBufferData _actorBufferData = null;
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"actorBufferData", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public ActorBufferData actorBufferData
        {
            get { return _actorBufferData; }
            set { _actorBufferData = value; }
        }

        private ActorChatData _actorChatData = null;
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"actorChatData", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public ActorChatData actorChatData
        {
            get { return _actorChatData; }
            set { _actorChatData = value; }
        }

        /// <summary>
        /// When actorUnionData is null, tag 9 is absent from the stream. The same holds for
        /// actorPowerValue and tag 10.
        /// </summary>
        private ActorUnionData _actorUnionData = null;
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"actorUnionData", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public ActorUnionData actorUnionData
        {
            get { return _actorUnionData; }
            set { _actorUnionData = value; }
        }

        private ActorPowerValue _actorPowerValue = null;
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name = @"actorPowerValue", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public ActorPowerValue actorPowerValue
        {
            get { return _actorPowerValue; }
            set { _actorPowerValue = value; }
        }

        /// <summary>
        /// Fields from a peer with tags this class does not declare, for example above 10, are
        /// stored here instead of being dropped.
        /// </summary>
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
