/*
 * Defines the protobuf-net message contracts for a set of configuration tables. Each record type
 * has a matching _ARRAY wrapper whose only member, repeated field 1, holds that table's rows. A
 * serializer reads a table's bytes into a wrapper, which fills its items list with new record
 * instances, and writes the rows back the same way. Required members are written even when they
 * hold their type's default. Optional members carrying a DefaultValue are left out when they equal
 * it, and when absent on read they keep their field initializer. Each type stores fields it does
 * not recognise in its own extension object, so a read-then-write round trip keeps them.
 */
using System;
using ProtoBuf;
using System.ComponentModel;
using System.Collections.Generic;

namespace rallavio
{
    /// <summary>
    /// Record keyed by a required uint id with nine optional members. Its Name strings only label
    /// the contract and its members in a schema. The wire identifies members by tag number alone,
    /// so tags 1 to 10 must stay as they are for existing data to read back.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CAT_INFO")]
    public class CAT_INFO : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// protobuf-net creates instances through this parameterless constructor before it fills
        /// members. Field initializers have already run by then, so any optional member missing
        /// from the input keeps its default of 0.
        /// </summary>
        public CAT_INFO() {}
        
        private uint _id;
        /// <summary>
        /// IsRequired makes the serializer write id even when it is 0. A row whose id is 0
        /// therefore still carries an explicit field 1, rather than having it omitted like an
        /// optional zero.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint id
        {
            get { return _id; }
            set { _id = value; }
        }
        /// <summary>
        /// The initializer equals the DefaultValue below. A run_speed of 0 is skipped on write, and
        /// an absent field reads back as 0, so both directions agree.
        /// </summary>
        private float _run_speed = default(float);
        /// <summary>
        /// FixedSize stores the float as a 4-byte little-endian IEEE value (wire type fixed32). Any
        /// value, whether 0.1f or 1000f, costs one key byte plus four data bytes, five in all.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"run_speed", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float run_speed
        {
            get { return _run_speed; }
            set { _run_speed = value; }
        }
        private uint _catch_range = default(uint);
        /// <summary>
        /// TwosComplement on a uint is a plain varint carrying 7 bits per byte. A catch_range of
        /// 100 takes one byte, and 300 takes two (0xAC 0x02). Values up to uint.MaxValue take at
        /// most five bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"catch_range", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint catch_range
        {
            get { return _catch_range; }
            set { _catch_range = value; }
        }
        private uint _detect_CL = default(uint);
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"detect_CL", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint detect_CL
        {
            get { return _detect_CL; }
            set { _detect_CL = value; }
        }
        private uint _suc_rate1 = default(uint);
        /// <summary>
        /// suc_rate1 and suc_rate2 are independent members at tags 5 and 6. Nothing here relates
        /// them or limits their range: any uint is accepted and written as a varint.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"suc_rate1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint suc_rate1
        {
            get { return _suc_rate1; }
            set { _suc_rate1 = value; }
        }
        private uint _suc_rate2 = default(uint);
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"suc_rate2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint suc_rate2
        {
            get { return _suc_rate2; }
            set { _suc_rate2 = value; }
        }
        private uint _search_range = default(uint);
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"search_range", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint search_range
        {
            get { return _search_range; }
            set { _search_range = value; }
        }
        private uint _detect_range = default(uint);
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"detect_range", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint detect_range
        {
            get { return _detect_range; }
            set { _detect_range = value; }
        }
        private uint _again_detect = default(uint);
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"again_detect", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint again_detect
        {
            get { return _again_detect; }
            set { _again_detect = value; }
        }
        private uint _pick_prob = default(uint);
        /// <summary>
        /// Tag 10 still fits a one-byte key, because keys are (tag &lt;&lt; 3) | wireType and tags
        /// below 16 stay under 128. Appending a member at tag 16 or above would cost two key bytes
        /// per occurrence.
        /// </summary>
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"pick_prob", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint pick_prob
        {
            get { return _pick_prob; }
            set { _pick_prob = value; }
        }
        /// <summary>
        /// Holds the bytes of any fields whose tags this class does not declare. It stays null
        /// until protobuf-net needs to store such a field.
        /// </summary>
        private IExtension extensionObject;
        /// <summary>
        /// Explicit interface implementation that protobuf-net calls while reading and writing.
        /// Extensible.GetExtensionObject allocates the store only when createIfMissing is true, so
        /// instances with no unknown fields never allocate one.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  
    /// <summary>
    /// Wrapper that a whole CAT_INFO table is read into or written from. Its only content is the
    /// repeated items field.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CAT_INFO_ARRAY")]
    public class CAT_INFO_ARRAY : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Created once and readonly with no setter. protobuf-net therefore adds decoded rows to
        /// this same list. Reading into a wrapper that already holds rows appends to them, because
        /// repeated fields merge.
        /// </summary>
        private readonly global::System.Collections.Generic.List<CAT_INFO> _items = new global::System.Collections.Generic.List<CAT_INFO>();
        /// <summary>
        /// Each row is written as a length-delimited nested message under field 1, in list order.
        /// Rows are read back in the same order. An empty list writes nothing, so a wrapper with no
        /// rows and no extension data serializes to zero bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name=@"items", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<CAT_INFO> items
        {
            get { return _items; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  
    /// <summary>
    /// Record with a required int id and two optional ints. Unlike CAT_INFO, its members are
    /// signed.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"EXPLORE_INFO")]
    public class EXPLORE_INFO : global::ProtoBuf.IExtensible
    {
        public EXPLORE_INFO() {}
        
        private int _id;
        /// <summary>
        /// With TwosComplement an int is written as a sign-extended 64-bit varint. An id of 1 takes
        /// one byte, while -1 takes ten bytes. Negative ids are accepted but cost the most space.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int id
        {
            get { return _id; }
            set { _id = value; }
        }
        private int _type = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int type
        {
            get { return _type; }
            set { _type = value; }
        }
        /// <summary>
        /// Optional. A probability of 0 is omitted on write and restored as 0 on read. The code
        /// puts no bound on it, so negative or large values pass through unchanged.
        /// </summary>
        private int _probability = default(int);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"probability", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int probability
        {
            get { return _probability; }
            set { _probability = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"EXPLORE_INFO_ARRAY")]
    public class EXPLORE_INFO_ARRAY : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Same ownership as the other wrappers: the readonly list is filled in place and grows on
        /// repeated reads into one instance.
        /// </summary>
        private readonly global::System.Collections.Generic.List<EXPLORE_INFO> _items = new global::System.Collections.Generic.List<EXPLORE_INFO>();
        [global::ProtoBuf.ProtoMember(1, Name=@"items", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<EXPLORE_INFO> items
        {
            get { return _items; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  
    /// <summary>
    /// Record pairing a required string key with an optional string value. Both are stored as
    /// UTF-8, length-prefixed.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GAME_SETTING")]
    public class GAME_SETTING : global::ProtoBuf.IExtensible
    {
        public GAME_SETTING() {}
        
        /// <summary>
        /// No initializer, so key is null on a freshly constructed instance until it is set or read
        /// from input.
        /// </summary>
        private string _key;
        /// <summary>
        /// Required, so key is written even when it is an empty string. An empty key therefore
        /// still appears on the wire as field 1 with length 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"key", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string key
        {
            get { return _key; }
            set { _key = value; }
        }
        /// <summary>
        /// The string.Empty initializer matches DefaultValue(""), so an empty value is left out on
        /// write. An absent value reads back as "" rather than null.
        /// </summary>
        private string _value = string.Empty;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"value", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string value
        {
            get { return _value; }
            set { _value = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GAME_SETTING_ARRAY")]
    public class GAME_SETTING_ARRAY : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Rows are kept in wire order with no check on key. Two settings with the same key are
        /// both retained, and which one wins is up to whoever looks them up.
        /// </summary>
        private readonly global::System.Collections.Generic.List<GAME_SETTING> _items = new global::System.Collections.Generic.List<GAME_SETTING>();
        [global::ProtoBuf.ProtoMember(1, Name=@"items", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<GAME_SETTING> items
        {
            get { return _items; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  
    /// <summary>
    /// Small record of a required int id and one optional int param. A param of 0 is omitted and
    /// reads back as 0.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"KNOWLEDGE_HOUSE_AWARD_CONFIG")]
    public class KNOWLEDGE_HOUSE_AWARD_CONFIG : global::ProtoBuf.IExtensible
    {
        public KNOWLEDGE_HOUSE_AWARD_CONFIG() {}
        
        private int _id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int id
        {
            get { return _id; }
            set { _id = value; }
        }
        private int _param = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"param", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int param
        {
            get { return _param; }
            set { _param = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"KNOWLEDGE_HOUSE_AWARD_CONFIG_ARRAY")]
    public class KNOWLEDGE_HOUSE_AWARD_CONFIG_ARRAY : global::ProtoBuf.IExtensible
    {
        private readonly global::System.Collections.Generic.List<KNOWLEDGE_HOUSE_AWARD_CONFIG> _items = new global::System.Collections.Generic.List<KNOWLEDGE_HOUSE_AWARD_CONFIG>();
        [global::ProtoBuf.ProtoMember(1, Name=@"items", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<KNOWLEDGE_HOUSE_AWARD_CONFIG> items
        {
            get { return _items; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  
    /// <summary>
    /// Record of a required int id and optional dialog text. Empty text is omitted and comes back
    /// as "".
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"KNOWLEDGE_HOUSE_DIALOG")]
    public class KNOWLEDGE_HOUSE_DIALOG : global::ProtoBuf.IExtensible
    {
        public KNOWLEDGE_HOUSE_DIALOG() {}
        
        private int _id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int id
        {
            get { return _id; }
            set { _id = value; }
        }
        private string _dialog = string.Empty;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"dialog", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string dialog
        {
            get { return _dialog; }
            set { _dialog = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"KNOWLEDGE_HOUSE_DIALOG_ARRAY")]
    public class KNOWLEDGE_HOUSE_DIALOG_ARRAY : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Wrapper list of dialog rows, filled in place on read. An id is not checked for
        /// uniqueness, so repeated ids remain as separate entries.
        /// </summary>
        private readonly global::System.Collections.Generic.List<KNOWLEDGE_HOUSE_DIALOG> _items = new global::System.Collections.Generic.List<KNOWLEDGE_HOUSE_DIALOG>();
        [global::ProtoBuf.ProtoMember(1, Name=@"items", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<KNOWLEDGE_HOUSE_DIALOG> items
        {
            get { return _items; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  
    /// <summary>
    /// Unlike the other records with text, this one has two required members: id and name.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"KNOWLEDGE_HOUSE_INDEX_INFO")]
    public class KNOWLEDGE_HOUSE_INDEX_INFO : global::ProtoBuf.IExtensible
    {
        public KNOWLEDGE_HOUSE_INDEX_INFO() {}
        
        private int _id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int id
        {
            get { return _id; }
            set { _id = value; }
        }
        /// <summary>
        /// name has no initializer, so it is null until set or read. Being required, it is written
        /// even when empty. This differs from KNOWLEDGE_HOUSE_KNOWLEDGE_INFO.name, which is
        /// optional and defaults to "".
        /// </summary>
        private string _name;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }
        private int _reward = default(int);
        /// <summary>
        /// Optional int. A reward of 0 is not written, and a negative value would take ten bytes as
        /// a TwosComplement varint.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"reward", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int reward
        {
            get { return _reward; }
            set { _reward = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"KNOWLEDGE_HOUSE_INDEX_INFO_ARRAY")]
    public class KNOWLEDGE_HOUSE_INDEX_INFO_ARRAY : global::ProtoBuf.IExtensible
    {
        private readonly global::System.Collections.Generic.List<KNOWLEDGE_HOUSE_INDEX_INFO> _items = new global::System.Collections.Generic.List<KNOWLEDGE_HOUSE_INDEX_INFO>();
        [global::ProtoBuf.ProtoMember(1, Name=@"items", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<KNOWLEDGE_HOUSE_INDEX_INFO> items
        {
            get { return _items; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  
    /// <summary>
    /// Record with a required id and four optional strings, each of which defaults to "". Any of
    /// the four is omitted when empty, so a row holding only an id encodes as just field 1.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"KNOWLEDGE_HOUSE_KNOWLEDGE_INFO")]
    public class KNOWLEDGE_HOUSE_KNOWLEDGE_INFO : global::ProtoBuf.IExtensible
    {
        public KNOWLEDGE_HOUSE_KNOWLEDGE_INFO() {}
        
        private int _id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int id
        {
            get { return _id; }
            set { _id = value; }
        }
        private string _name = string.Empty;
        /// <summary>
        /// Optional here, with an empty default. A name of "" is therefore indistinguishable on the
        /// wire from a missing name: both read back as "".
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }
        private string _profile = string.Empty;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"profile", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string profile
        {
            get { return _profile; }
            set { _profile = value; }
        }
        private string _desc = string.Empty;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"desc", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string desc
        {
            get { return _desc; }
            set { _desc = value; }
        }
        private string _answer = string.Empty;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"answer", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string answer
        {
            get { return _answer; }
            set { _answer = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"KNOWLEDGE_HOUSE_KNOWLEDGE_INFO_ARRAY")]
    public class KNOWLEDGE_HOUSE_KNOWLEDGE_INFO_ARRAY : global::ProtoBuf.IExtensible
    {
        private readonly global::System.Collections.Generic.List<KNOWLEDGE_HOUSE_KNOWLEDGE_INFO> _items = new global::System.Collections.Generic.List<KNOWLEDGE_HOUSE_KNOWLEDGE_INFO>();
        [global::ProtoBuf.ProtoMember(1, Name=@"items", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<KNOWLEDGE_HOUSE_KNOWLEDGE_INFO> items
        {
            get { return _items; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  
    /// <summary>
    /// Pairs two required ints, id and relateId. Both are always present on write, even when 0, so
    /// a pair of zeros still encodes as two fields.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"KNOWLEDGE_HOUSE_RELATE_INDEX")]
    public class KNOWLEDGE_HOUSE_RELATE_INDEX : global::ProtoBuf.IExtensible
    {
        public KNOWLEDGE_HOUSE_RELATE_INDEX() {}
        
        private int _id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int id
        {
            get { return _id; }
            set { _id = value; }
        }
        private int _relateId;
        /// <summary>
        /// Required like id. A relateId of 0 is written explicitly, not omitted as an optional zero
        /// would be.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"relateId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int relateId
        {
            get { return _relateId; }
            set { _relateId = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"KNOWLEDGE_HOUSE_RELATE_INDEX_ARRAY")]
    public class KNOWLEDGE_HOUSE_RELATE_INDEX_ARRAY : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Holds the id-to-relateId pairs in wire order. The list itself does not reject duplicates
        /// and builds no index, so the same pair can occur twice.
        /// </summary>
        private readonly global::System.Collections.Generic.List<KNOWLEDGE_HOUSE_RELATE_INDEX> _items = new global::System.Collections.Generic.List<KNOWLEDGE_HOUSE_RELATE_INDEX>();
        [global::ProtoBuf.ProtoMember(1, Name=@"items", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<KNOWLEDGE_HOUSE_RELATE_INDEX> items
        {
            get { return _items; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  
    /// <summary>
    /// Record of a required id and three optional ints: award_type, param1 and param2. Each
    /// optional member reads back as 0 when missing.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"KNOWLEDGE_HOUSE_RND_AWD_GRP")]
    public class KNOWLEDGE_HOUSE_RND_AWD_GRP : global::ProtoBuf.IExtensible
    {
        public KNOWLEDGE_HOUSE_RND_AWD_GRP() {}
        
        private int _id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int id
        {
            get { return _id; }
            set { _id = value; }
        }
        private int _award_type = default(int);
        /// <summary>
        /// award_type and the two params are plain ints. This class does not link the params to the
        /// type value; any combination deserializes as written.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"award_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int award_type
        {
            get { return _award_type; }
            set { _award_type = value; }
        }
        private int _param1 = default(int);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"param1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int param1
        {
            get { return _param1; }
            set { _param1 = value; }
        }
        private int _param2 = default(int);
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"param2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int param2
        {
            get { return _param2; }
            set { _param2 = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"KNOWLEDGE_HOUSE_RND_AWD_GRP_ARRAY")]
    public class KNOWLEDGE_HOUSE_RND_AWD_GRP_ARRAY : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Wrapper list filled in place on read, in wire order, like the other _ARRAY types.
        /// </summary>
        private readonly global::System.Collections.Generic.List<KNOWLEDGE_HOUSE_RND_AWD_GRP> _items = new global::System.Collections.Generic.List<KNOWLEDGE_HOUSE_RND_AWD_GRP>();
        [global::ProtoBuf.ProtoMember(1, Name=@"items", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<KNOWLEDGE_HOUSE_RND_AWD_GRP> items
        {
            get { return _items; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  
    /// <summary>
    /// Record keyed by a required uint id with twelve optional members. It shares the names
    /// run_speed, search_range and detect_range with CAT_INFO, but search_range and detect_range
    /// sit at different tags (3 and 13 here, 7 and 8 there). The two messages' bytes are therefore
    /// not interchangeable even where the names match.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MOUSE_INFO")]
    public class MOUSE_INFO : global::ProtoBuf.IExtensible
    {
        public MOUSE_INFO() {}
        
        private uint _id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint id
        {
            get { return _id; }
            set { _id = value; }
        }
        private float _run_speed = default(float);
        /// <summary>
        /// Same encoding as CAT_INFO.run_speed: a fixed 4-byte float under tag 2, omitted when 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"run_speed", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float run_speed
        {
            get { return _run_speed; }
            set { _run_speed = value; }
        }
        private uint _search_range = default(uint);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"search_range", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint search_range
        {
            get { return _search_range; }
            set { _search_range = value; }
        }
        private uint _change_CL = default(uint);
        /// <summary>
        /// uint varint. A change_CL of 0 is skipped on write, and values of 128 or more need a
        /// second byte.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"change_CL", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint change_CL
        {
            get { return _change_CL; }
            set { _change_CL = value; }
        }
        private float _change_dis = default(float);
        /// <summary>
        /// Second float member, also FixedSize. Any non-zero change_dis costs five bytes with its
        /// key, and 0 costs none.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"change_dis", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float change_dis
        {
            get { return _change_dis; }
            set { _change_dis = value; }
        }
        private uint _act_wait_time = default(uint);
        /// <summary>
        /// The six members from tag 6 to tag 12 are independent optional uints. Each is written
        /// only when non-zero and restored to 0 when absent.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"act_wait_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint act_wait_time
        {
            get { return _act_wait_time; }
            set { _act_wait_time = value; }
        }
        private uint _hide_act_stay = default(uint);
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"hide_act_stay", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint hide_act_stay
        {
            get { return _hide_act_stay; }
            set { _hide_act_stay = value; }
        }
        private uint _hide_act_move = default(uint);
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"hide_act_move", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint hide_act_move
        {
            get { return _hide_act_move; }
            set { _hide_act_move = value; }
        }
        private uint _hide_act_change = default(uint);
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"hide_act_change", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint hide_act_change
        {
            get { return _hide_act_change; }
            set { _hide_act_change = value; }
        }
        private uint _escape_stay = default(uint);
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"escape_stay", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint escape_stay
        {
            get { return _escape_stay; }
            set { _escape_stay = value; }
        }
        private uint _escape_move = default(uint);
        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"escape_move", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint escape_move
        {
            get { return _escape_move; }
            set { _escape_move = value; }
        }
        private uint _escape_change = default(uint);
        [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"escape_change", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint escape_change
        {
            get { return _escape_change; }
            set { _escape_change = value; }
        }
        private uint _detect_range = default(uint);
        /// <summary>
        /// Tag 13 is the highest here and still takes a one-byte key, since 13 &lt;&lt; 3 is 104,
        /// below 128.
        /// </summary>
        [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"detect_range", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint detect_range
        {
            get { return _detect_range; }
            set { _detect_range = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MOUSE_INFO_ARRAY")]
    public class MOUSE_INFO_ARRAY : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Readonly list that receives MOUSE_INFO rows on read. Reading twice into one wrapper
        /// doubles its contents rather than replacing them.
        /// </summary>
        private readonly global::System.Collections.Generic.List<MOUSE_INFO> _items = new global::System.Collections.Generic.List<MOUSE_INFO>();
        /// <summary>
        /// Repeated field 1 of nested messages, written in list order. An empty list writes no
        /// bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name=@"items", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<MOUSE_INFO> items
        {
            get { return _items; }
        }

        private IExtension extensionObject;
        /// <summary>
        /// Exposes this wrapper's unknown-field store. It is created on demand only when
        /// createIfMissing is true, as in every other type here.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  
}
