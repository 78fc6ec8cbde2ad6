/*
 * Defines DB_LearningData, a protobuf-net contract holding a reset time, two counters and a list
 * of LearningRandomAwardInfo entries. The tags skip 3 and 5, and any data found under those
 * numbers is held by the IExtensible extension object instead of a member.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;

namespace torvatra
{
    [Serializable, ProtoContract(Name = @"DB_LearningData")]
    public class DB_LearningData : IExtensible
    {
        /// <summary>
        /// A long under TwosComplement is a plain varint. Non-negative values are compact, but any
        /// negative value takes ten bytes.
        /// </summary>
        private long _LastResetTime;
        private int _RemainLearningCount;
        private int _RandomAwardChance;
        /// <summary>
        /// Never null. Each entry is a nested LearningRandomAwardInfo submessage written under tag
        /// 6, and merging into a filled instance appends to it.
        /// </summary>
        private readonly List<LearningRandomAwardInfo> _RandomAwardInfoList = new List<LearningRandomAwardInfo>();
        private global::ProtoBuf.IExtension extensionObject;

        [ProtoMember(1, IsRequired = true, Name = @"LastResetTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long LastResetTime
        {
            get { return _LastResetTime; }
            set { _LastResetTime = value; }
        }

        [ProtoMember(2, IsRequired = true, Name = @"RemainLearningCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int RemainLearningCount
        {
            get { return _RemainLearningCount; }
            set { _RemainLearningCount = value; }
        }

        [ProtoMember(4, IsRequired = true, Name = @"RandomAwardChance", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int RandomAwardChance
        {
            get { return _RandomAwardChance; }
            set { _RandomAwardChance = value; }
        }

        [ProtoMember(6, Name = @"RandomAwardInfoList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<LearningRandomAwardInfo> RandomAwardInfoList
        {
            get { return _RandomAwardInfoList; }
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
