/*
 * Holds two unrelated protobuf-net contracts, DB_TaskPartData and DB_FuBenPartData. Each is a
 * small record of required values with gaps in its tag numbers, and each keeps unknown fields
 * through IExtensible.
 */
using ProtoBuf;
using System;

namespace torvatra
{
    [Serializable, ProtoContract(Name = @"DB_TaskPartData")]
    public class DB_TaskPartData : IExtensible
    {
        private long _LastResetDailyTime;
        /// <summary>
        /// The array is written as one length-delimited field under tag 3, and this class never
        /// interprets the bytes. Tag 2 is unused, so a field 2 in the input goes to the extension
        /// object.
        /// </summary>
        private byte[] _OpenedTaskData;
        private global::ProtoBuf.IExtension extensionObject;

        [ProtoMember(1, IsRequired = true, Name = @"LastResetDailyTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long LastResetDailyTime
        {
            get { return _LastResetDailyTime; }
            set { _LastResetDailyTime = value; }
        }

        [ProtoMember(3, IsRequired = true, Name = @"OpenedTaskData", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public byte[] OpenedTaskData
        {
            get { return _OpenedTaskData; }
            set { _OpenedTaskData = value; }
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Tags start at 3, so fields 1 or 2 in incoming data go to the extension object rather than to
    /// either level. Both levels are required ints, so 0 is still written.
    /// </summary>
    [Serializable, ProtoContract(Name = @"DB_FuBenPartData")]
    public class DB_FuBenPartData : IExtensible
    {
        private int _SingleFuBenLevel;
        private int _GateLevel;
        private global::ProtoBuf.IExtension extensionObject;

        [ProtoMember(3, IsRequired = true, Name = @"SingleFuBenLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int SingleFuBenLevel
        {
            get { return _SingleFuBenLevel; }
            set { _SingleFuBenLevel = value; }
        }

        [ProtoMember(4, IsRequired = true, Name = @"GateLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int GateLevel
        {
            get { return _GateLevel; }
            set { _GateLevel = value; }
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
