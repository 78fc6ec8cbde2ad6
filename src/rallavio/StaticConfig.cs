/*
 * Defines the protobuf-net message contracts for the game's static tables. Each row class maps
 * numbered wire tags to typed properties, and each matching _ARRAY class wraps a repeated items
 * field, tag 1, that holds every row of one table. A table is read by deserializing one _ARRAY
 * message. protobuf-net builds each row with its parameterless constructor and fills properties by
 * tag, so optional fields missing from the data keep their initializer values. Every class
 * implements IExtensible, which keeps fields whose tags it does not declare so they survive a read
 * followed by a write. No state is shared between classes.
 */
namespace rallavio
{
  /// <summary>
  /// Item template (rallavio_item), keyed by id: type/subType pick the bag tab and equipment slot,
  /// prop1 to prop6 are type-specific numbers (for skill items: effect time, slow-down divisor,
  /// range; composite id or icon; fragments needed). prop2 and prop3 are floats because their only
  /// readers divide by them or store them in float fields.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"STATIC_ITEM_INFO")]
  public partial class STATIC_ITEM_INFO : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// protobuf-net creates each row through this parameterless constructor before filling fields
    /// by tag, so every property starts at its field initializer. Replacing it with a constructor
    /// that takes parameters leaves the serializer with no default way to create rows.
    /// </summary>
    public STATIC_ITEM_INFO() {}

    /// <summary>
    /// _id has no initializer and no DefaultValue because id is marked required. The serializer
    /// always writes it, even when it is 0, instead of skipping it as a default.
    /// </summary>
    private int _id;
    /// <summary>
    /// Tag 1 with the varint wire type gives the key byte 0x08. So id = 5 is written as 08 05, and
    /// id = 300 as 08 AC 02. With TwosComplement, a negative id such as -1 costs ten bytes after
    /// the key.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int id
    {
      get { return _id; }
      set { _id = value; }
    }

    /// <summary>
    /// Starts as the empty string rather than null, so a row whose name is missing from the data
    /// still holds a non-null string after reading.
    /// </summary>
    private string _name = "";
    /// <summary>
    /// DefaultValue("") makes protobuf-net omit name when it equals the initializer. An unnamed
    /// item therefore writes nothing for tag 2 and reads back unchanged.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string name
    {
      get { return _name; }
      set { _name = value; }
    }

    /// <summary>
    /// With DefaultValue 0, a type of 0 is never written, and a reader then keeps the initializer's
    /// 0. A stored 0 and a missing type cannot be told apart after reading.
    /// </summary>
    private int _type = default(int);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int type
    {
      get { return _type; }
      set { _type = value; }
    }

    /// <summary>
    /// subType follows the same rule as type: 0 is omitted on write and restored from the
    /// initializer on read. It is written under tag 4 with key byte 0x20.
    /// </summary>
    private int _subType = default(int);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"subType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int subType
    {
      get { return _subType; }
      set { _subType = value; }
    }

    /// <summary>
    /// desc is length-delimited under tag 5: key byte 0x2A, then the UTF-8 byte count as a varint,
    /// then the bytes. A 200-byte text needs a two-byte length prefix.
    /// </summary>
    private string _desc = "";
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"desc", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string desc
    {
      get { return _desc; }
      set { _desc = value; }
    }

    /// <summary>
    /// getDesc uses tag 6 (key 0x32). Renaming the property does not change the binary format,
    /// because rows are matched by tag number and not by the Name in the attribute.
    /// </summary>
    private string _getDesc = "";
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"getDesc", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string getDesc
    {
      get { return _getDesc; }
      set { _getDesc = value; }
    }

    /// <summary>
    /// A sellPrice of 0 is never written. A price of 250 costs the key 0x38 plus the two-byte
    /// varint FA 01, because values from 128 upward need a second varint byte.
    /// </summary>
    private int _sellPrice = default(int);
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"sellPrice", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int sellPrice
    {
      get { return _sellPrice; }
      set { _sellPrice = value; }
    }

    /// <summary>
    /// UseLevel is a plain varint under tag 8 (key 0x40). The serializer places no bound on it, so
    /// any int in the data, including a negative one, is accepted as it stands.
    /// </summary>
    private int _UseLevel = default(int);
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"UseLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int UseLevel
    {
      get { return _UseLevel; }
      set { _UseLevel = value; }
    }

    /// <summary>
    /// BindType is an unconstrained int under tag 9, and 0 is omitted on write. The row carries no
    /// rule about which values are meaningful.
    /// </summary>
    private int _BindType = default(int);
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"BindType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int BindType
    {
      get { return _BindType; }
      set { _BindType = value; }
    }

    /// <summary>
    /// canTuJian is stored as an int under tag 10 (key 0x50), not a bool. Any nonzero value
    /// survives a read and write exactly as it was stored.
    /// </summary>
    private int _canTuJian = default(int);
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"canTuJian", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int canTuJian
    {
      get { return _canTuJian; }
      set { _canTuJian = value; }
    }

    /// <summary>
    /// prop1 is the first of the type-specific numbers and goes under tag 11 (key 0x58). As a
    /// varint it holds only whole numbers, unlike prop2 and prop3.
    /// </summary>
    private int _prop1 = default(int);
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"prop1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int prop1
    {
      get { return _prop1; }
      set { _prop1 = value; }
    }

    /// <summary>
    /// FixedSize marks prop2 as protobuf wire type 5. It always takes exactly four bytes after the
    /// key 0x65 ((12&lt;&lt;3)|5 = 101), so 0.5 and 1000000 cost the same space. Only a value of
    /// exactly 0 is omitted.
    /// </summary>
    private float _prop2 = default(float);
    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"prop2", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float prop2
    {
      get { return _prop2; }
      set { _prop2 = value; }
    }

    /// <summary>
    /// prop3 uses the same four-byte float encoding under tag 13 (key 0x6D). Changing its type to
    /// int would change the wire type and break reading of existing data.
    /// </summary>
    private float _prop3 = default(float);
    [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"prop3", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float prop3
    {
      get { return _prop3; }
      set { _prop3 = value; }
    }

    /// <summary>
    /// Tags 11 to 15 go, in declaration order, to prop1, prop2, prop3, prop5 and prop6. So prop5
    /// travels as tag 14 and prop6 as tag 15. Data is matched by these numbers, not by property
    /// names.
    /// </summary>
    private int _prop5 = default(int);
    [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"prop5", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int prop5
    {
      get { return _prop5; }
      set { _prop5 = value; }
    }

    /// <summary>
    /// Tag 15 is the last tag whose key still fits in one byte (15&lt;&lt;3 = 120). A member added
    /// with tag 16 or higher gets a two-byte key.
    /// </summary>
    private int _prop6 = default(int);
    [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"prop6", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int prop6
    {
      get { return _prop6; }
      set { _prop6 = value; }
    }

    /// <summary>
    /// Holds fields read under tags that this class does not declare, for example a tag 16 field.
    /// protobuf-net writes them back when the same row object is serialized again.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Extensible.GetExtensionObject creates the store only when createIfMissing is true. With
    /// false, it returns the current field, which stays null until an undeclared field has been
    /// read.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"STATIC_ITEM_INFO_ARRAY")]
  public partial class STATIC_ITEM_INFO_ARRAY : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// The field initializer creates the list, so a newly constructed array already holds an empty
    /// items list before any row is added.
    /// </summary>
    public STATIC_ITEM_INFO_ARRAY() {}

    /// <summary>
    /// _items is readonly and starts empty, so items is never null, and an empty table reads back
    /// as a zero-length list. protobuf-net appends repeated fields, so deserializing into an
    /// existing instance adds rows after those already present.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::rallavio.STATIC_ITEM_INFO> _items = new global::System.Collections.Generic.List<global::rallavio.STATIC_ITEM_INFO>();
    /// <summary>
    /// Each row is written as its own length-delimited record under tag 1 (key byte 0x0A), in list
    /// order. A table of 300 rows is 300 such records, and reading rebuilds them in the same order.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, Name=@"items", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::rallavio.STATIC_ITEM_INFO> items
    {
      // There is no setter. The serializer adds rows through this getter, and callers fill or
      // clear this same list instance instead of assigning a new one.
      get { return _items; }
    }

    /// <summary>
    /// The wrapper keeps its own unknown fields apart from those of its rows, so a tag other than 1
    /// at table level is stored here and not in any row.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Buffer template (rallavio_buffer).
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"STATIC_BUFFER_INFO")]
  public partial class STATIC_BUFFER_INFO : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// The parameterless constructor lets protobuf-net create each buffer row before applying the
    /// single declared tag.
    /// </summary>
    public STATIC_BUFFER_INFO() {}

    /// <summary>
    /// id is the buffer's only declared member. Every other column present in the data is kept in
    /// the extension object below, not dropped.
    /// </summary>
    private int _id;
    /// <summary>
    /// Marked required, so an id of 0 is still written as the two bytes 08 00. A row missing id on
    /// the wire keeps the field's default 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int id
    {
      get { return _id; }
      set { _id = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"STATIC_BUFFER_INFO_ARRAY")]
  public partial class STATIC_BUFFER_INFO_ARRAY : global::ProtoBuf.IExtensible
  {
    public STATIC_BUFFER_INFO_ARRAY() {}

    /// <summary>
    /// Rows are held in file order. Nothing here checks for duplicate ids, so two rows with the
    /// same id both stay in the list.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::rallavio.STATIC_BUFFER_INFO> _items = new global::System.Collections.Generic.List<global::rallavio.STATIC_BUFFER_INFO>();
    [global::ProtoBuf.ProtoMember(1, Name=@"items", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::rallavio.STATIC_BUFFER_INFO> items
    {
      get { return _items; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Map (rallavio_map): the scene prefab to load and the background music id.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"STATIC_MAP_INFO")]
  public partial class STATIC_MAP_INFO : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Map rows are created with this constructor and then filled by tag, leaving any missing field
    /// at its initializer.
    /// </summary>
    public STATIC_MAP_INFO() {}

    private int _id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int id
    {
      get { return _id; }
      set { _id = value; }
    }

    /// <summary>
    /// The scene name is length-delimited under tag 2 (key 0x12). An empty name is omitted on write
    /// and comes back as the empty-string initializer.
    /// </summary>
    private string _scene_file_name = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"scene_file_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string scene_file_name
    {
      get { return _scene_file_name; }
      set { _scene_file_name = value; }
    }

    /// <summary>
    /// A bg_music_id of 0 is omitted on write and read back as 0. A map with no music id and one
    /// whose id is 0 are therefore identical after reading.
    /// </summary>
    private int _bg_music_id = default(int);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"bg_music_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int bg_music_id
    {
      get { return _bg_music_id; }
      set { _bg_music_id = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"STATIC_MAP_INFO_ARRAY")]
  public partial class STATIC_MAP_INFO_ARRAY : global::ProtoBuf.IExtensible
  {
    public STATIC_MAP_INFO_ARRAY() {}

    /// <summary>
    /// Holds every map row in file order, under the same append-on-read rule as the other _ARRAY
    /// wrappers.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::rallavio.STATIC_MAP_INFO> _items = new global::System.Collections.Generic.List<global::rallavio.STATIC_MAP_INFO>();
    [global::ProtoBuf.ProtoMember(1, Name=@"items", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::rallavio.STATIC_MAP_INFO> items
    {
      get { return _items; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// NPC or building (rallavio_npc): npc_type is a DmViewType value.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"STATIC_NPC_INFO")]
  public partial class STATIC_NPC_INFO : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// NPC rows start from this constructor, and every optional field keeps its initializer until
    /// its tag is read.
    /// </summary>
    public STATIC_NPC_INFO() {}

    private int _id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int id
    {
      get { return _id; }
      set { _id = value; }
    }

    /// <summary>
    /// Kept as a plain int, so protobuf-net accepts values that have no DmViewType member. Casting
    /// such a number to the enum keeps the number rather than failing.
    /// </summary>
    private int _npc_type = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"npc_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int npc_type
    {
      get { return _npc_type; }
      set { _npc_type = value; }
    }

    /// <summary>
    /// building_name under tag 3 is a length-delimited string. It is omitted when it equals the
    /// empty-string default.
    /// </summary>
    private string _building_name = "";
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"building_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string building_name
    {
      get { return _building_name; }
      set { _building_name = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"STATIC_NPC_INFO_ARRAY")]
  public partial class STATIC_NPC_INFO_ARRAY : global::ProtoBuf.IExtensible
  {
    public STATIC_NPC_INFO_ARRAY() {}

    private readonly global::System.Collections.Generic.List<global::rallavio.STATIC_NPC_INFO> _items = new global::System.Collections.Generic.List<global::rallavio.STATIC_NPC_INFO>();
    [global::ProtoBuf.ProtoMember(1, Name=@"items", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::rallavio.STATIC_NPC_INFO> items
    {
      get { return _items; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Scene object (rallavio_object): the prefab, the script class names added to it, and modelable
  /// (1 = has a model).
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"STATIC_OBJECT_INFO")]
  public partial class STATIC_OBJECT_INFO : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Object rows are constructed here, and action_script_list already holds an empty list before
    /// any tag is read.
    /// </summary>
    public STATIC_OBJECT_INFO() {}

    private int _id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int id
    {
      get { return _id; }
      set { _id = value; }
    }

    private string _prefab_name = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"prefab_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string prefab_name
    {
      get { return _prefab_name; }
      set { _prefab_name = value; }
    }

    /// <summary>
    /// A repeated string under tag 3: each script class name is a separate record with key 0x1A. So
    /// two names write two records and read back in the same order, and an empty list writes
    /// nothing.
    /// </summary>
    private readonly global::System.Collections.Generic.List<string> _action_script_list = new global::System.Collections.Generic.List<string>();
    [global::ProtoBuf.ProtoMember(3, Name=@"action_script_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<string> action_script_list
    {
      // Getter only, like the _ARRAY lists. Script names are added to this instance, and repeated
      // reads into one object append to it.
      get { return _action_script_list; }
    }

    /// <summary>
    /// modelable is a plain int, so any value besides 0 and 1 is stored as it stands. A 0 is not
    /// written.
    /// </summary>
    private int _modelable = default(int);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"modelable", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int modelable
    {
      get { return _modelable; }
      set { _modelable = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"STATIC_OBJECT_INFO_ARRAY")]
  public partial class STATIC_OBJECT_INFO_ARRAY : global::ProtoBuf.IExtensible
  {
    public STATIC_OBJECT_INFO_ARRAY() {}

    private readonly global::System.Collections.Generic.List<global::rallavio.STATIC_OBJECT_INFO> _items = new global::System.Collections.Generic.List<global::rallavio.STATIC_OBJECT_INFO>();
    [global::ProtoBuf.ProtoMember(1, Name=@"items", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::rallavio.STATIC_OBJECT_INFO> items
    {
      get { return _items; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Sound (rallavio_music_info): type 1 is music, other types are sound effects.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"STATIC_MUSIC_INFO")]
  public partial class STATIC_MUSIC_INFO : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Sound rows are constructed before filling, so volume starts at 0f and isLoop at 0 until
    /// their tags arrive.
    /// </summary>
    public STATIC_MUSIC_INFO() {}

    private int _id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int id
    {
      get { return _id; }
      set { _id = value; }
    }

    /// <summary>
    /// type under tag 2 (key 0x10). A type of 0 is omitted and reads back as 0, which falls among
    /// the non-music types.
    /// </summary>
    private int _type = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int type
    {
      get { return _type; }
      set { _type = value; }
    }

    /// <summary>
    /// The file name is a length-delimited string under tag 3, so names of any length are accepted.
    /// It is omitted when empty.
    /// </summary>
    private string _file_name = "";
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"file_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string file_name
    {
      get { return _file_name; }
      set { _file_name = value; }
    }

    /// <summary>
    /// A four-byte FixedSize float after the key 0x25 ((4&lt;&lt;3)|5 = 37). A volume of exactly 0
    /// is omitted and read back as 0, so silent and unspecified look the same.
    /// </summary>
    private float _volume = default(float);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"volume", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float volume
    {
      get { return _volume; }
      set { _volume = value; }
    }

    /// <summary>
    /// isLoop is an int flag under tag 5. Only 0 is omitted on write; any other value is kept
    /// exactly.
    /// </summary>
    private int _isLoop = default(int);
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"isLoop", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int isLoop
    {
      get { return _isLoop; }
      set { _isLoop = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"STATIC_MUSIC_INFO_ARRAY")]
  public partial class STATIC_MUSIC_INFO_ARRAY : global::ProtoBuf.IExtensible
  {
    public STATIC_MUSIC_INFO_ARRAY() {}

    /// <summary>
    /// Holds all sound rows in file order, with no check for duplicate ids.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::rallavio.STATIC_MUSIC_INFO> _items = new global::System.Collections.Generic.List<global::rallavio.STATIC_MUSIC_INFO>();
    [global::ProtoBuf.ProtoMember(1, Name=@"items", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::rallavio.STATIC_MUSIC_INFO> items
    {
      get { return _items; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// One level of a skill (rallavio_skill), keyed by SkillID then Level. param1 and param2 are
  /// numbers kept as text (float.Parse); CDTime is in milliseconds.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"STATIC_SKILL_INFO")]
  public partial class STATIC_SKILL_INFO : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Skill rows start from this constructor. param1 and param2 begin as empty strings, not null.
    /// </summary>
    public STATIC_SKILL_INFO() {}

    /// <summary>
    /// SkillID is the required tag 1, so every skill row writes it even when it is 0.
    /// </summary>
    private int _SkillID;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"SkillID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int SkillID
    {
      get { return _SkillID; }
      set { _SkillID = value; }
    }

    /// <summary>
    /// Level is optional with default 0, so a level-0 row carries only SkillID and any other
    /// non-default fields. Rows for the same skill differ here.
    /// </summary>
    private int _Level = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"Level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int Level
    {
      get { return _Level; }
      set { _Level = value; }
    }

    private string _Name = "";
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"Name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string Name
    {
      get { return _Name; }
      set { _Name = value; }
    }

    private string _Desc = "";
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"Desc", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string Desc
    {
      get { return _Desc; }
      set { _Desc = value; }
    }

    /// <summary>
    /// ActorLevel is a varint under tag 5. A value of 0 is omitted and restored as 0.
    /// </summary>
    private int _ActorLevel = default(int);
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"ActorLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int ActorLevel
    {
      get { return _ActorLevel; }
      set { _ActorLevel = value; }
    }

    /// <summary>
    /// NeedGold and the NeedEnergy field below are unbounded ints. A cost of 0 is never written,
    /// and a cost of 1000 takes two varint bytes (E8 07).
    /// </summary>
    private int _NeedGold = default(int);
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"NeedGold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int NeedGold
    {
      get { return _NeedGold; }
      set { _NeedGold = value; }
    }

    private int _NeedEnergy = default(int);
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"NeedEnergy", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int NeedEnergy
    {
      get { return _NeedEnergy; }
      set { _NeedEnergy = value; }
    }

    /// <summary>
    /// Because this field is text, protobuf-net reads any string here, so the table loads whether
    /// or not the text is numeric. An empty param1 is omitted on write.
    /// </summary>
    private string _param1 = "";
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"param1", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string param1
    {
      get { return _param1; }
      set { _param1 = value; }
    }

    /// <summary>
    /// param2 follows the same rule as param1: it is length-delimited under tag 9 (key 0x4A) and
    /// accepts any text.
    /// </summary>
    private string _param2 = "";
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"param2", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string param2
    {
      get { return _param2; }
      set { _param2 = value; }
    }

    /// <summary>
    /// A value of 1500 is written as key 0x50 followed by the varint DC 0B. 0 is omitted and reads
    /// back as 0.
    /// </summary>
    private int _CDTime = default(int);
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"CDTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int CDTime
    {
      get { return _CDTime; }
      set { _CDTime = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"STATIC_SKILL_INFO_ARRAY")]
  public partial class STATIC_SKILL_INFO_ARRAY : global::ProtoBuf.IExtensible
  {
    public STATIC_SKILL_INFO_ARRAY() {}

    /// <summary>
    /// One list holds every level of every skill, in file order. Reading does not group rows by
    /// SkillID.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::rallavio.STATIC_SKILL_INFO> _items = new global::System.Collections.Generic.List<global::rallavio.STATIC_SKILL_INFO>();
    [global::ProtoBuf.ProtoMember(1, Name=@"items", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::rallavio.STATIC_SKILL_INFO> items
    {
      get { return _items; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Task NPC (rallavio_task_npc): id is the task id, index the NPC, dialogue its text.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"STATIC_TASK_NPC")]
  public partial class STATIC_TASK_NPC : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Task NPC rows are built here and then filled by tag.
    /// </summary>
    public STATIC_TASK_NPC() {}

    /// <summary>
    /// Required tag 1: the task id is written even when 0, and several rows may share it.
    /// </summary>
    private int _id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int id
    {
      get { return _id; }
      set { _id = value; }
    }

    /// <summary>
    /// index is optional with default 0, so the first-indexed NPC writes no index field at all.
    /// </summary>
    private int _index = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int index
    {
      get { return _index; }
      set { _index = value; }
    }

    /// <summary>
    /// dialogue under tag 3 is length-delimited UTF-8, so line breaks and non-Latin text pass
    /// through unchanged.
    /// </summary>
    private string _dialogue = "";
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"dialogue", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string dialogue
    {
      get { return _dialogue; }
      set { _dialogue = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"STATIC_TASK_NPC_ARRAY")]
  public partial class STATIC_TASK_NPC_ARRAY : global::ProtoBuf.IExtensible
  {
    public STATIC_TASK_NPC_ARRAY() {}

    private readonly global::System.Collections.Generic.List<global::rallavio.STATIC_TASK_NPC> _items = new global::System.Collections.Generic.List<global::rallavio.STATIC_TASK_NPC>();
    [global::ProtoBuf.ProtoMember(1, Name=@"items", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::rallavio.STATIC_TASK_NPC> items
    {
      get { return _items; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Illustrated-book award step (rallavio_tujian): collect_num items collected.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TUJIAN_INFO")]
  public partial class TUJIAN_INFO : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Award-step rows are constructed and then filled with id and collect_num.
    /// </summary>
    public TUJIAN_INFO() {}

    private int _id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int id
    {
      get { return _id; }
      set { _id = value; }
    }

    /// <summary>
    /// collect_num is a varint under tag 2. A value of 0 is omitted on write and reads back as 0.
    /// </summary>
    private int _collect_num = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"collect_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int collect_num
    {
      get { return _collect_num; }
      set { _collect_num = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TUJIAN_INFO_ARRAY")]
  public partial class TUJIAN_INFO_ARRAY : global::ProtoBuf.IExtensible
  {
    public TUJIAN_INFO_ARRAY() {}

    private readonly global::System.Collections.Generic.List<global::rallavio.TUJIAN_INFO> _items = new global::System.Collections.Generic.List<global::rallavio.TUJIAN_INFO>();
    [global::ProtoBuf.ProtoMember(1, Name=@"items", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::rallavio.TUJIAN_INFO> items
    {
      get { return _items; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Equipment (rallavio_equip_config), keyed by id.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"STATIC_EQUIP_INFO")]
  public partial class STATIC_EQUIP_INFO : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Equipment rows declare only id. Everything else in the row goes to the extension object.
    /// </summary>
    public STATIC_EQUIP_INFO() {}

    /// <summary>
    /// id is required, so it is always written. The other columns of an equipment row are not
    /// reachable through typed properties here.
    /// </summary>
    private int _id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int id
    {
      get { return _id; }
      set { _id = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"STATIC_EQUIP_INFO_ARRAY")]
  public partial class STATIC_EQUIP_INFO_ARRAY : global::ProtoBuf.IExtensible
  {
    public STATIC_EQUIP_INFO_ARRAY() {}

    private readonly global::System.Collections.Generic.List<global::rallavio.STATIC_EQUIP_INFO> _items = new global::System.Collections.Generic.List<global::rallavio.STATIC_EQUIP_INFO>();
    [global::ProtoBuf.ProtoMember(1, Name=@"items", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::rallavio.STATIC_EQUIP_INFO> items
    {
      get { return _items; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Help entry (rallavio_help_config): index is the help tab.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"STATIC_HELP_INFO")]
  public partial class STATIC_HELP_INFO : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Help rows begin with index 0 and empty title and content until their tags are read.
    /// </summary>
    public STATIC_HELP_INFO() {}

    private int _id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int id
    {
      get { return _id; }
      set { _id = value; }
    }

    /// <summary>
    /// index under tag 2 with default 0. Entries on tab 0 carry no index field in the data.
    /// </summary>
    private int _index = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int index
    {
      get { return _index; }
      set { _index = value; }
    }

    /// <summary>
    /// helpTitle and the helpContent field below are separate tags 3 and 4. Either may be missing
    /// and then reads as the empty string.
    /// </summary>
    private string _helpTitle = "";
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"helpTitle", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string helpTitle
    {
      get { return _helpTitle; }
      set { _helpTitle = value; }
    }

    private string _helpContent = "";
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"helpContent", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string helpContent
    {
      get { return _helpContent; }
      set { _helpContent = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"STATIC_HELP_INFO_ARRAY")]
  public partial class STATIC_HELP_INFO_ARRAY : global::ProtoBuf.IExtensible
  {
    public STATIC_HELP_INFO_ARRAY() {}

    private readonly global::System.Collections.Generic.List<global::rallavio.STATIC_HELP_INFO> _items = new global::System.Collections.Generic.List<global::rallavio.STATIC_HELP_INFO>();
    [global::ProtoBuf.ProtoMember(1, Name=@"items", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::rallavio.STATIC_HELP_INFO> items
    {
      get { return _items; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Single-player stage (rallavio_fuben_s_info): level_id within difficulty diff_id (0 to 2).
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"STATIC_FUBEN_S_INFO")]
  public partial class STATIC_FUBEN_S_INFO : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Stage rows are constructed here, with diff_id starting at 0.
    /// </summary>
    public STATIC_FUBEN_S_INFO() {}

    /// <summary>
    /// level_id takes tag 1 and is required, so it is written even when 0. Unlike the other tables,
    /// tag 1 here is not named id.
    /// </summary>
    private int _level_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"level_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int level_id
    {
      get { return _level_id; }
      set { _level_id = value; }
    }

    /// <summary>
    /// The serializer does not restrict diff_id to any range. A value of 0 is omitted on write and
    /// read back from the initializer.
    /// </summary>
    private int _diff_id = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"diff_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int diff_id
    {
      get { return _diff_id; }
      set { _diff_id = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"STATIC_FUBEN_S_INFO_ARRAY")]
  public partial class STATIC_FUBEN_S_INFO_ARRAY : global::ProtoBuf.IExtensible
  {
    public STATIC_FUBEN_S_INFO_ARRAY() {}

    private readonly global::System.Collections.Generic.List<global::rallavio.STATIC_FUBEN_S_INFO> _items = new global::System.Collections.Generic.List<global::rallavio.STATIC_FUBEN_S_INFO>();
    [global::ProtoBuf.ProtoMember(1, Name=@"items", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::rallavio.STATIC_FUBEN_S_INFO> items
    {
      get { return _items; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Multi-player stage (rallavio_fuben_m_info). The table is only loaded; no member is read, so
  /// the row declares none.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"STATIC_FUBEN_M_INFO")]
  public partial class STATIC_FUBEN_M_INFO : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// With no declared members, every field of a row lands in the extension object. A read
    /// followed by a write of the same row object emits those fields again.
    /// </summary>
    public STATIC_FUBEN_M_INFO() {}

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"STATIC_FUBEN_M_INFO_ARRAY")]
  public partial class STATIC_FUBEN_M_INFO_ARRAY : global::ProtoBuf.IExtensible
  {
    public STATIC_FUBEN_M_INFO_ARRAY() {}

    /// <summary>
    /// Rows are collected like every other table's, though each row exposes no typed data.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::rallavio.STATIC_FUBEN_M_INFO> _items = new global::System.Collections.Generic.List<global::rallavio.STATIC_FUBEN_M_INFO>();
    [global::ProtoBuf.ProtoMember(1, Name=@"items", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::rallavio.STATIC_FUBEN_M_INFO> items
    {
      get { return _items; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Loading-screen tip (rallavio_loading).
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"STATIC_LOADING_INFO")]
  public partial class STATIC_LOADING_INFO : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Loading-tip rows are created here and then filled with id and content.
    /// </summary>
    public STATIC_LOADING_INFO() {}

    private int _id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int id
    {
      get { return _id; }
      set { _id = value; }
    }

    /// <summary>
    /// content under tag 2 is length-delimited. An empty tip is omitted and reads back as the empty
    /// string.
    /// </summary>
    private string _content = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"content", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string content
    {
      get { return _content; }
      set { _content = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"STATIC_LOADING_INFO_ARRAY")]
  public partial class STATIC_LOADING_INFO_ARRAY : global::ProtoBuf.IExtensible
  {
    public STATIC_LOADING_INFO_ARRAY() {}

    private readonly global::System.Collections.Generic.List<global::rallavio.STATIC_LOADING_INFO> _items = new global::System.Collections.Generic.List<global::rallavio.STATIC_LOADING_INFO>();
    [global::ProtoBuf.ProtoMember(1, Name=@"items", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::rallavio.STATIC_LOADING_INFO> items
    {
      get { return _items; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Actor level (rallavio_actor_level): the experience of that level.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"STATIC_ACTOR_LEVEL_INFO")]
  public partial class STATIC_ACTOR_LEVEL_INFO : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Level rows are created before filling, so exp starts at 0.
    /// </summary>
    public STATIC_ACTOR_LEVEL_INFO() {}

    /// <summary>
    /// level is the required tag 1 and is written even for level 0.
    /// </summary>
    private int _level;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int level
    {
      get { return _level; }
      set { _level = value; }
    }

    /// <summary>
    /// exp is a signed varint under tag 2. An exp of 100000 takes three varint bytes (A0 8D 06),
    /// and 0 is omitted.
    /// </summary>
    private int _exp = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int exp
    {
      get { return _exp; }
      set { _exp = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"STATIC_ACTOR_LEVEL_INFO_ARRAY")]
  public partial class STATIC_ACTOR_LEVEL_INFO_ARRAY : global::ProtoBuf.IExtensible
  {
    public STATIC_ACTOR_LEVEL_INFO_ARRAY() {}

    private readonly global::System.Collections.Generic.List<global::rallavio.STATIC_ACTOR_LEVEL_INFO> _items = new global::System.Collections.Generic.List<global::rallavio.STATIC_ACTOR_LEVEL_INFO>();
    [global::ProtoBuf.ProtoMember(1, Name=@"items", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::rallavio.STATIC_ACTOR_LEVEL_INFO> items
    {
      get { return _items; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Home-land building (rallavio_homelanditem): distance is the placing distance.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"STATIC_HOMELAND_INFO")]
  public partial class STATIC_HOMELAND_INFO : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Home-land rows are constructed and then filled with id and distance.
    /// </summary>
    public STATIC_HOMELAND_INFO() {}

    private int _id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int id
    {
      get { return _id; }
      set { _id = value; }
    }

    /// <summary>
    /// distance is an int, so placing distances are whole numbers. 0 is omitted on write and reads
    /// back as 0.
    /// </summary>
    private int _distance = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"distance", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int distance
    {
      get { return _distance; }
      set { _distance = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"STATIC_HOMELAND_INFO_ARRAY")]
  public partial class STATIC_HOMELAND_INFO_ARRAY : global::ProtoBuf.IExtensible
  {
    public STATIC_HOMELAND_INFO_ARRAY() {}

    /// <summary>
    /// Holds every home-land row in file order. Reading into an existing instance appends to it.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::rallavio.STATIC_HOMELAND_INFO> _items = new global::System.Collections.Generic.List<global::rallavio.STATIC_HOMELAND_INFO>();
    [global::ProtoBuf.ProtoMember(1, Name=@"items", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::rallavio.STATIC_HOMELAND_INFO> items
    {
      get { return _items; }
    }

    /// <summary>
    /// Unknown table-level fields for the home-land wrapper are kept here, apart from the rows' own
    /// extension objects.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Follows the same lazy rule as every other class: the store is created only on request or
    /// when an undeclared tag is read.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
