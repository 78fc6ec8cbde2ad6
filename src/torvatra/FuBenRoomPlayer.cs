/*
 * Describes one player as carried inside room messages: an actor id, name, level, ready value and
 * model id, plus four optional attribute values. Instances travel as nested messages, as each
 * entry of the team lists in ResEnterRoom and as the PlayerInfo of PushPlayerEnterRoom, so
 * changing a tag number or type here also changes the wire format of those messages. Each property
 * only wraps a backing field and does no checking.
 */
using System;
using ProtoBuf;

namespace torvatra
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"FuBenRoomPlayer")]
    public class FuBenRoomPlayer : global::ProtoBuf.IExtensible
    {
		
  
        private ulong _uidActor;
        /// <summary>
        /// Tags 2 to 6 are required, so each is written even when it holds zero; the actor id goes
        /// out as an unsigned varint.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"uidActor", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong uidActor
        {
            get { return _uidActor; }
            set { _uidActor = value; }
        }
        private string _Name;
        /// <summary>
        /// Name is a length-prefixed UTF-8 string, and its backing field has no initializer, so it
        /// is null on a new instance.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"Name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string Name
        {
            get { return _Name; }
            set { _Name = value; }
        }
        private int _Level;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"Level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Level
        {
            get { return _Level; }
            set { _Level = value; }
        }
        private int _IsReady;
        /// <summary>
        /// IsReady is an int rather than a bool on the wire, so any integer passes through
        /// unchanged; nothing here limits it to particular values.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"IsReady", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int IsReady
        {
            get { return _IsReady; }
            set { _IsReady = value; }
        }
        private int _ModelID;
        [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"ModelID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int ModelID
        {
            get { return _ModelID; }
            set { _ModelID = value; }
        }
        private int _Energy;
        /// <summary>
        /// Tags 13 to 16 are optional with DefaultValue 0, so a zero is left off the wire and a
        /// fresh instance that sees no such field keeps 0; tags 7 to 12 are not used in this class.
        /// </summary>
        [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"Energy", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int Energy
        {
            get { return _Energy; }
            set { _Energy = value; }
        }
        private int _Intelligence;
        [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"Intelligence", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int Intelligence
        {
            get { return _Intelligence; }
            set { _Intelligence = value; }
        }
        private int _Charm;
        [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"Charm", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int Charm
        {
            get { return _Charm; }
            set { _Charm = value; }
        }
        private int _Lucky;
        [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"Lucky", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int Lucky
        {
            get { return _Lucky; }
            set { _Lucky = value; }
        }
        /// <summary>
        /// Holds fields whose tags this class does not declare, so they survive a read and rewrite;
        /// the helper creates it only when createIfMissing is true.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
}
