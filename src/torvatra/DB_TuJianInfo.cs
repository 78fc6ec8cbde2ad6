/*
 * Declares DB_TuJianInfo, a protobuf-net contract whose only member is a list of ints under tag 3.
 * The list is created with the object and never replaced, so it is never null and an empty list
 * writes nothing.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;

namespace torvatra
{
    [Serializable, ProtoContract(Name = @"DB_TuJianInfo")]
    public class DB_TuJianInfo : IExtensible
    {
        private readonly List<int> _TakeAwardTuJianNum = new List<int>();
        private global::ProtoBuf.IExtension extensionObject;

        [ProtoMember(3, Name = @"TakeAwardTuJianNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public List<int> TakeAwardTuJianNum
        {
            get { return _TakeAwardTuJianNum; }
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
