/*
 * protobuf-net contract classes for data records. Each record class maps its properties to
 * numbered protobuf fields, marked required or optional. Each *_ARRAY class wraps a list of
 * records as repeated field 1, "items". Every class keeps an extension object, so fields this
 * contract does not know survive a read-then-write round trip. The Name values fix the schema
 * names apart from the C# names.
 */
namespace rallavio {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ACTOR_INFO")]
  public partial class ACTOR_INFO : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Optional fields start at the same value as their DefaultValue attribute. protobuf-net skips
    /// writing an optional member that equals its default, so an empty name is not sent.
    /// </summary>
    private uint _id;
    private string _name = "";
    private string _prefab_name = "";
    private float _move_speed = default(float);
    /// <summary>
    /// Created lazily by Extensible.GetExtensionObject when createIfMissing is true. It holds
    /// unrecognised fields read from the wire.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;

    /// <summary>
    /// Required: protobuf-net always writes it and fails to deserialize a message that lacks it.
    /// TwosComplement on a uint is a plain varint.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint id
    {
      get { return _id; }
      set { _id = value; }
    }

    [global::System.ComponentModel.DefaultValue("")]
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string name
    {
      get { return _name; }
      set { _name = value; }
    }

    [global::System.ComponentModel.DefaultValue("")]
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"prefab_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string prefab_name
    {
      get { return _prefab_name; }
      set { _prefab_name = value; }
    }

    /// <summary>
    /// FixedSize stores the float as a 4-byte fixed32 value; a speed of 0 matches the default and
    /// is omitted.
    /// </summary>
    [global::System.ComponentModel.DefaultValue(default(float))]
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"move_speed", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float move_speed
    {
      get { return _move_speed; }
      set { _move_speed = value; }
    }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ACTOR_INFO_ARRAY")]
  public partial class ACTOR_INFO_ARRAY : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Read-only and get-only. protobuf-net adds decoded entries to this existing list instead of
    /// replacing it. Deserializing into an instance that already has items therefore appends to
    /// them.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::rallavio.ACTOR_INFO> _items = new global::System.Collections.Generic.List<global::rallavio.ACTOR_INFO>();
    [global::ProtoBuf.ProtoMember(1, Name=@"items", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::rallavio.ACTOR_INFO> items
    {
      get { return _items; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ANSWER_SCENEINCIDNET_1_BALLOON")]
  public partial class ANSWER_SCENEINCIDNET_1_BALLOON : global::ProtoBuf.IExtensible {
    /// <summary>
    /// All five fields are required and have no initializers. The two strings stay null until set.
    /// </summary>
    private int _gradeId;
    private int _unitId;
    private int _id;
    private string _chineseStr;
    private string _englishStr;
    private global::ProtoBuf.IExtension extensionObject;

    /// <summary>
    /// TwosComplement means varint. A negative int takes the full 10-byte varint form on the wire.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"gradeId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int gradeId
    {
      get { return _gradeId; }
      set { _gradeId = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"unitId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int unitId
    {
      get { return _unitId; }
      set { _unitId = value; }
    }

    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int id
    {
      get { return _id; }
      set { _id = value; }
    }

    /// <summary>
    /// The Default data format for strings is length-prefixed UTF-8.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"chineseStr", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string chineseStr
    {
      get { return _chineseStr; }
      set { _chineseStr = value; }
    }

    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"englishStr", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string englishStr
    {
      get { return _englishStr; }
      set { _englishStr = value; }
    }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ANSWER_SCENEINCIDNET_1_BALLOON_ARRAY")]
  public partial class ANSWER_SCENEINCIDNET_1_BALLOON_ARRAY : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Same pattern as ACTOR_INFO_ARRAY: a get-only list that deserialization appends into.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::rallavio.ANSWER_SCENEINCIDNET_1_BALLOON> _items = new global::System.Collections.Generic.List<global::rallavio.ANSWER_SCENEINCIDNET_1_BALLOON>();
    [global::ProtoBuf.ProtoMember(1, Name=@"items", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::rallavio.ANSWER_SCENEINCIDNET_1_BALLOON> items
    {
      get { return _items; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"AWARD_GROUP_CONFIG")]
  public partial class AWARD_GROUP_CONFIG : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Only id is required. The other four are optional and default to 0, so zero values are not
    /// written; an absent field reads back as 0.
    /// </summary>
    private int _id;
    private int _award_type = default(int);
    private int _param1 = default(int);
    private int _param2 = default(int);
    private int _param3 = default(int);
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int id
    {
      get { return _id; }
      set { _id = value; }
    }

    [global::System.ComponentModel.DefaultValue(default(int))]
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"award_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int award_type
    {
      get { return _award_type; }
      set { _award_type = value; }
    }

    [global::System.ComponentModel.DefaultValue(default(int))]
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"param1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int param1
    {
      get { return _param1; }
      set { _param1 = value; }
    }

    [global::System.ComponentModel.DefaultValue(default(int))]
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"param2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int param2
    {
      get { return _param2; }
      set { _param2 = value; }
    }

    [global::System.ComponentModel.DefaultValue(default(int))]
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"param3", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int param3
    {
      get { return _param3; }
      set { _param3 = value; }
    }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"AWARD_GROUP_CONFIG_ARRAY")]
  public partial class AWARD_GROUP_CONFIG_ARRAY : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Same pattern as the other arrays: items is repeated field 1 and is never replaced, only
    /// filled.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::rallavio.AWARD_GROUP_CONFIG> _items = new global::System.Collections.Generic.List<global::rallavio.AWARD_GROUP_CONFIG>();
    [global::ProtoBuf.ProtoMember(1, Name=@"items", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::rallavio.AWARD_GROUP_CONFIG> items
    {
      get { return _items; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
