/*
 * Declares protobuf-net message contracts for configuration tables: scene incident positions, NPC
 * distributions tied to scene incidents, static and union task settings, award entries, NPC
 * descriptions and incident dialog text. Each row type pairs with an _ARRAY wrapper whose only
 * field, repeated tag 1, holds the rows, so a whole table is read or written as one wrapper
 * message. Every field is an int in varint (TwosComplement) encoding or a string, identified on
 * the wire only by its tag number; the Name strings and property names play no part in the binary
 * form. Every class implements IExtensible, so fields with undeclared tags are kept in a lazily
 * created extension store and written back when the instance is serialized again.
 */
namespace rallavio {
  /// <summary>
  ///场景事件位置描述配置
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SCENE_INCIDENT_POSINFO")]
  public partial class SCENE_INCIDENT_POSINFO : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Backing field for required tag 1; because IsRequired is set, the value is written even when
    /// it is 0, so incident 0 still produces the two bytes 0x08 0x00 (key for tag 1 with varint
    /// wire type, then the value).
    /// </summary>
    private int _incidentId;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"incidentId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int incidentId {
      get { return _incidentId; }
      set { _incidentId = value; }
    }

    private int _infoId;

    /// <summary>
    /// Also required, so infoId is written for every row regardless of value; together with
    /// incidentId it gives each position entry two always-present keys, while info may be absent.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"infoId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int infoId {
      get { return _infoId; }
      set { _infoId = value; }
    }

    /// <summary>
    /// Starts as the empty string so a message without tag 3 reads back as "" rather than null;
    /// DefaultValue("") makes protobuf-net skip writing an empty info, so an explicit "" and an
    /// absent field look the same on the wire.
    /// </summary>
    private string _info = string.Empty;

    /// <summary>
    /// Strings use wire type 2: the key byte is (3 &lt;&lt; 3) | 2 = 26, then the UTF-8 byte length
    /// as a varint, then the bytes, so info = "ab" costs 4 bytes in total.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string info {
      get { return _info; }
      set { _info = value; }
    }

    /// <summary>
    /// Holds fields whose tags this contract does not declare; it stays null until the library asks
    /// for it with createIfMissing set, so instances that never meet unknown tags carry no extra
    /// storage.
    /// </summary>
    private ProtoBuf.IExtension extensionObject;
    [global::System.Diagnostics.DebuggerNonUserCode]
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { 
      // Delegates to the library helper, which creates the store through the ref argument on first
      // demand and otherwise returns the existing one; the explicit interface implementation keeps
      // it off the public members of the class.
      return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SCENE_INCIDENT_POSINFO_ARRAY")]
  public partial class SCENE_INCIDENT_POSINFO_ARRAY : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Readonly and created at construction, which is why items has no setter: protobuf-net fills
    /// this same list while reading, and merging data into an existing instance appends rows after
    /// those already present instead of replacing them.
    /// </summary>
    private readonly global::System.Collections.Generic.List<SCENE_INCIDENT_POSINFO> _items = new global::System.Collections.Generic.List<SCENE_INCIDENT_POSINFO>();
    /// <summary>
    /// Repeated and unpacked: each row is written as its own key 0x0A, a length varint and the
    /// nested message, so an empty list writes nothing, a two-row table repeats the key twice, and
    /// rows read back in wire order.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, Name=@"items", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<SCENE_INCIDENT_POSINFO> items {
      get { return _items; }
    }
  
    private ProtoBuf.IExtension extensionObject;
    [global::System.Diagnostics.DebuggerNonUserCode]
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { 
      return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  /// <summary>
  ///场景事件相关联的怪物信息
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SCENE_NPC_DISTRIBUTION_INFO")]
  public partial class SCENE_NPC_DISTRIBUTION_INFO : global::ProtoBuf.IExtensible {
    /// <summary>
    /// All five fields are optional ints defaulting to 0, and protobuf-net omits a field equal to
    /// its DefaultValue, so a row with only scene_id set serializes to that single key and value,
    /// and a reader cannot tell an explicit 0 from an absent field.
    /// </summary>
    private int _scene_id;

    /// <summary>
    /// DefaultValue(default(int)) is 0, matching the field's own initial value; if the attribute
    /// and the initial value ever differed, a skipped field would read back as the field initial
    /// value, not the attribute value.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"scene_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int scene_id {
      get { return _scene_id; }
      set { _scene_id = value; }
    }

    private int _level_id;

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"level_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int level_id {
      get { return _level_id; }
      set { _level_id = value; }
    }

    private int _npc_id;

    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"npc_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int npc_id {
      get { return _npc_id; }
      set { _npc_id = value; }
    }

    private int _npc_num;

    /// <summary>
    /// TwosComplement means plain varint: a count of 5 takes one byte after the key, 300 takes two
    /// (0xAC 0x02), while any negative value is sign-extended to 64 bits and takes ten bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"npc_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int npc_num {
      get { return _npc_num; }
      set { _npc_num = value; }
    }

    private int _award_id;

    /// <summary>
    /// Tag 5 keeps its key in one byte, (5 &lt;&lt; 3) | 0 = 40; renumbering this or any tag
    /// changes the wire format and breaks reading of data written with the old number.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"award_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int award_id {
      get { return _award_id; }
      set { _award_id = value; }
    }

    private ProtoBuf.IExtension extensionObject;
    [global::System.Diagnostics.DebuggerNonUserCode]
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { 
      return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SCENE_NPC_DISTRIBUTION_INFO_ARRAY")]
  public partial class SCENE_NPC_DISTRIBUTION_INFO_ARRAY : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Wrapper for the distribution rows with the same shape as the position wrapper: one repeated
    /// tag 1 over a readonly list that the library fills in place.
    /// </summary>
    private readonly global::System.Collections.Generic.List<SCENE_NPC_DISTRIBUTION_INFO> _items = new global::System.Collections.Generic.List<SCENE_NPC_DISTRIBUTION_INFO>();
    [global::ProtoBuf.ProtoMember(1, Name=@"items", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<SCENE_NPC_DISTRIBUTION_INFO> items {
      get { return _items; }
    }
  
    /// <summary>
    /// Per-instance store for unknown tags on the wrapper itself; rows keep their own separate
    /// stores, so unknown fields inside a row stay with that row.
    /// </summary>
    private ProtoBuf.IExtension extensionObject;
    [global::System.Diagnostics.DebuggerNonUserCode]
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { 
      return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  /// <summary>
  ///场景事件相关联的怪物信息
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"S_SCENE_NPC_DISTRIBUTION_INFO")]
  public partial class S_SCENE_NPC_DISTRIBUTION_INFO : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Rows here are keyed by a required id and carry award_group_id instead of scene and level
    /// ids; npc_id and npc_num sit at tags 2 and 3, whereas SCENE_NPC_DISTRIBUTION_INFO uses tags 3
    /// and 4, so bytes of one type decoded as the other would land npc_id in level_id.
    /// </summary>
    private int _id;

    /// <summary>
    /// Required, so id is always written; every other field in this row is optional and dropped
    /// when 0, so a row with only an id encodes to two or more bytes depending on the id's varint
    /// length.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int id {
      get { return _id; }
      set { _id = value; }
    }

    private int _npc_id;

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"npc_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int npc_id {
      get { return _npc_id; }
      set { _npc_id = value; }
    }

    private int _npc_num;

    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"npc_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int npc_num {
      get { return _npc_num; }
      set { _npc_num = value; }
    }

    private int _award_group_id;

    /// <summary>
    /// Optional like the counts above; a zero award_group_id is not written and reads back as 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"award_group_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int award_group_id {
      get { return _award_group_id; }
      set { _award_group_id = value; }
    }

    private ProtoBuf.IExtension extensionObject;
    [global::System.Diagnostics.DebuggerNonUserCode]
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { 
      return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"S_SCENE_NPC_DISTRIBUTION_INFO_ARRAY")]
  public partial class S_SCENE_NPC_DISTRIBUTION_INFO_ARRAY : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Table wrapper for the keyed distribution rows; nothing here enforces unique ids, so
    /// duplicate ids are kept as separate list entries in the order they were read.
    /// </summary>
    private readonly global::System.Collections.Generic.List<S_SCENE_NPC_DISTRIBUTION_INFO> _items = new global::System.Collections.Generic.List<S_SCENE_NPC_DISTRIBUTION_INFO>();
    [global::ProtoBuf.ProtoMember(1, Name=@"items", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<S_SCENE_NPC_DISTRIBUTION_INFO> items {
      get { return _items; }
    }
  
    private ProtoBuf.IExtension extensionObject;
    [global::System.Diagnostics.DebuggerNonUserCode]
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { 
      return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  /// <summary>
  ///静态任务配置表中对应的每个字段的结构
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"S_STATIC_TASK_CONFIG")]
  public partial class S_STATIC_TASK_CONFIG : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Only TaskID and TaskName are required; the thirteen optional ints and the TaskDesc string
    /// are omitted when they hold 0 or "", which keeps sparse task rows small.
    /// </summary>
    private int _TaskID;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"TaskID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int TaskID {
      get { return _TaskID; }
      set { _TaskID = value; }
    }

    /// <summary>
    /// Has no initializer, so it is null on a new instance, unlike TaskDesc which starts as "";
    /// code that reads TaskName from a row it built itself sees null until it is assigned.
    /// </summary>
    private string _TaskName;

    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"TaskName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string TaskName {
      get { return _TaskName; }
      set { _TaskName = value; }
    }

    /// <summary>
    /// 0 is also the value that is never written, so a row whose NextTaskID was left unset and one
    /// explicitly set to 0 encode identically.
    /// </summary>
    private int _NextTaskID;

    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"NextTaskID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int NextTaskID {
      get { return _NextTaskID; }
      set { _NextTaskID = value; }
    }

    private int _OpenLevel;

    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"OpenLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int OpenLevel {
      get { return _OpenLevel; }
      set { _OpenLevel = value; }
    }

    private int _Classify;

    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"Classify", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int Classify {
      get { return _Classify; }
      set { _Classify = value; }
    }

    private string _TaskDesc = string.Empty;

    /// <summary>
    /// TaskDesc sits at tag 6 here, between int fields; tag order in the class does not have to
    /// follow type, since each field is found by its key alone.
    /// </summary>
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"TaskDesc", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string TaskDesc {
      get { return _TaskDesc; }
      set { _TaskDesc = value; }
    }

    private int _AwardID;

    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"AwardID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int AwardID {
      get { return _AwardID; }
      set { _AwardID = value; }
    }

    private int _TaskIcon;

    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"TaskIcon", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int TaskIcon {
      get { return _TaskIcon; }
      set { _TaskIcon = value; }
    }

    private int _ProcType;

    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"ProcType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int ProcType {
      get { return _ProcType; }
      set { _ProcType = value; }
    }

    private int _EventID;

    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"EventID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int EventID {
      get { return _EventID; }
      set { _EventID = value; }
    }

    private int _InitType;

    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"InitType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int InitType {
      get { return _InitType; }
      set { _InitType = value; }
    }

    private int _InitValue;

    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"InitValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int InitValue {
      get { return _InitValue; }
      set { _InitValue = value; }
    }

    private int _Judge;

    [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"Judge", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int Judge {
      get { return _Judge; }
      set { _Judge = value; }
    }

    private int _Judge2;

    [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"Judge2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int Judge2 {
      get { return _Judge2; }
      set { _Judge2 = value; }
    }

    private int _Condition;

    [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"Condition", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int Condition {
      get { return _Condition; }
      set { _Condition = value; }
    }

    private int _indexFunc;

    /// <summary>
    /// Tag 16 is the first needing a two-byte key: (16 &lt;&lt; 3) | 0 = 128 does not fit in seven
    /// bits and encodes as 0x80 0x01, while tags 1 to 15 fit in one key byte.
    /// </summary>
    [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"indexFunc", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int indexFunc {
      get { return _indexFunc; }
      set { _indexFunc = value; }
    }

    private ProtoBuf.IExtension extensionObject;
    [global::System.Diagnostics.DebuggerNonUserCode]
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { 
      return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"S_STATIC_TASK_CONFIG_ARRAY")]
  public partial class S_STATIC_TASK_CONFIG_ARRAY : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Wrapper holding every task row; the list is never replaced, so callers mutate it in place
    /// and the next serialization writes whatever rows it holds then.
    /// </summary>
    private readonly global::System.Collections.Generic.List<S_STATIC_TASK_CONFIG> _items = new global::System.Collections.Generic.List<S_STATIC_TASK_CONFIG>();
    [global::ProtoBuf.ProtoMember(1, Name=@"items", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<S_STATIC_TASK_CONFIG> items {
      get { return _items; }
    }
  
    private ProtoBuf.IExtension extensionObject;
    [global::System.Diagnostics.DebuggerNonUserCode]
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { 
      return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  /// <summary>
  ///静态任务配置表中对应的每个字段的结构
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"S_STATIC_UNIONTASK_CONFIG")]
  public partial class S_STATIC_UNIONTASK_CONFIG : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Shares TaskID, TaskName and TaskDesc with S_STATIC_TASK_CONFIG, but TaskDesc is tag 3 here
    /// and tag 6 there, and TaskIcon, ProcType, EventID, InitType, InitValue and Judge also sit at
    /// other tags; only Condition shares tag 15, so rows of one type cannot be decoded as the
    /// other.
    /// </summary>
    private int _TaskID;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"TaskID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int TaskID {
      get { return _TaskID; }
      set { _TaskID = value; }
    }

    /// <summary>
    /// Like the task row's name, this required string starts as null rather than "", so a freshly
    /// constructed instance reports null until it is set or read from data.
    /// </summary>
    private string _TaskName;

    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"TaskName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string TaskName {
      get { return _TaskName; }
      set { _TaskName = value; }
    }

    private string _TaskDesc = string.Empty;

    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"TaskDesc", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string TaskDesc {
      get { return _TaskDesc; }
      set { _TaskDesc = value; }
    }

    private int _UnionLevel;

    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"UnionLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int UnionLevel {
      get { return _UnionLevel; }
      set { _UnionLevel = value; }
    }

    private int _OpenDay;

    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"OpenDay", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int OpenDay {
      get { return _OpenDay; }
      set { _OpenDay = value; }
    }

    private int _Duration;

    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"Duration", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int Duration {
      get { return _Duration; }
      set { _Duration = value; }
    }

    /// <summary>
    /// Each reward is an int, so it ranges from -2,147,483,648 to 2,147,483,647; a value of 1000
    /// costs two bytes after the key (0xE8 0x07).
    /// </summary>
    private int _AwardHonor;

    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"AwardHonor", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int AwardHonor {
      get { return _AwardHonor; }
      set { _AwardHonor = value; }
    }

    private int _AwardGold;

    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"AwardGold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int AwardGold {
      get { return _AwardGold; }
      set { _AwardGold = value; }
    }

    private int _AwardExp;

    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"AwardExp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int AwardExp {
      get { return _AwardExp; }
      set { _AwardExp = value; }
    }

    private int _TaskIcon;

    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"TaskIcon", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int TaskIcon {
      get { return _TaskIcon; }
      set { _TaskIcon = value; }
    }

    private int _ProcType;

    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"ProcType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int ProcType {
      get { return _ProcType; }
      set { _ProcType = value; }
    }

    private int _EventID;

    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"EventID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int EventID {
      get { return _EventID; }
      set { _EventID = value; }
    }

    private int _InitType;

    [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"InitType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int InitType {
      get { return _InitType; }
      set { _InitType = value; }
    }

    private int _InitValue;

    [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"InitValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int InitValue {
      get { return _InitValue; }
      set { _InitValue = value; }
    }

    private int _Condition;

    [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"Condition", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int Condition {
      get { return _Condition; }
      set { _Condition = value; }
    }

    private int _Judge;

    /// <summary>
    /// Judge is tag 16 here, so like indexFunc in the task row its key takes two bytes, 0x80 0x01.
    /// </summary>
    [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"Judge", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int Judge {
      get { return _Judge; }
      set { _Judge = value; }
    }

    private ProtoBuf.IExtension extensionObject;
    [global::System.Diagnostics.DebuggerNonUserCode]
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { 
      return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"S_STATIC_UNIONTASK_CONFIG_ARRAY")]
  public partial class S_STATIC_UNIONTASK_CONFIG_ARRAY : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Table wrapper for union task rows; it has the same layout as the other wrappers but a
    /// distinct contract Name, so schema output keeps the two tables apart.
    /// </summary>
    private readonly global::System.Collections.Generic.List<S_STATIC_UNIONTASK_CONFIG> _items = new global::System.Collections.Generic.List<S_STATIC_UNIONTASK_CONFIG>();
    [global::ProtoBuf.ProtoMember(1, Name=@"items", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<S_STATIC_UNIONTASK_CONFIG> items {
      get { return _items; }
    }
  
    private ProtoBuf.IExtension extensionObject;
    [global::System.Diagnostics.DebuggerNonUserCode]
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { 
      return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  /// <summary>
  ///场景事件相关联的奖励
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"S_AWARD_CONFIG")]
  public partial class S_AWARD_CONFIG : global::ProtoBuf.IExtensible {
    /// <summary>
    /// id is the only required field; award_type, probability and the two param slots are optional
    /// and dropped when 0.
    /// </summary>
    private int _id;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int id {
      get { return _id; }
      set { _id = value; }
    }

    private int _award_type;

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"award_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int award_type {
      get { return _award_type; }
      set { _award_type = value; }
    }

    private int _probability;

    /// <summary>
    /// Stored as given with no range check in this class, so any int round-trips unchanged, and a
    /// negative probability takes ten bytes on the wire.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"probability", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int probability {
      get { return _probability; }
      set { _probability = value; }
    }

    private int _param1;

    /// <summary>
    /// param1 and param2 are plain int slots; this contract attaches no meaning to them and they
    /// round-trip exactly as written.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"param1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int param1 {
      get { return _param1; }
      set { _param1 = value; }
    }

    private int _param2;

    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"param2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int param2 {
      get { return _param2; }
      set { _param2 = value; }
    }

    private ProtoBuf.IExtension extensionObject;
    [global::System.Diagnostics.DebuggerNonUserCode]
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { 
      return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"S_AWARD_CONFIG_ARRAY")]
  public partial class S_AWARD_CONFIG_ARRAY : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Wrapper for award rows; an award table with no rows serializes to zero bytes, and reading
    /// zero bytes yields an instance with an empty list.
    /// </summary>
    private readonly global::System.Collections.Generic.List<S_AWARD_CONFIG> _items = new global::System.Collections.Generic.List<S_AWARD_CONFIG>();
    [global::ProtoBuf.ProtoMember(1, Name=@"items", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<S_AWARD_CONFIG> items {
      get { return _items; }
    }
  
    private ProtoBuf.IExtension extensionObject;
    [global::System.Diagnostics.DebuggerNonUserCode]
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { 
      return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  /// <summary>
  ///NPC描述
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"STATIC_ACTOR_DECRIPT")]
  public partial class STATIC_ACTOR_DECRIPT : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Two-field lookup row: required id at tag 1 and optional text at tag 2; with empty text the
    /// row serializes to the id alone, so id 7 becomes the bytes 0x08 0x07.
    /// </summary>
    private int _id;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int id {
      get { return _id; }
      set { _id = value; }
    }

    private string _decript = string.Empty;

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"decript", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string decript {
      get { return _decript; }
      set { _decript = value; }
    }

    private ProtoBuf.IExtension extensionObject;
    [global::System.Diagnostics.DebuggerNonUserCode]
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { 
      return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"STATIC_ACTOR_DECRIPT_ARRAY")]
  public partial class STATIC_ACTOR_DECRIPT_ARRAY : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Holds the description rows read as one message; lookups by id have to scan or index this
    /// list, since it keeps no map.
    /// </summary>
    private readonly global::System.Collections.Generic.List<STATIC_ACTOR_DECRIPT> _items = new global::System.Collections.Generic.List<STATIC_ACTOR_DECRIPT>();
    [global::ProtoBuf.ProtoMember(1, Name=@"items", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<STATIC_ACTOR_DECRIPT> items {
      get { return _items; }
    }
  
    private ProtoBuf.IExtension extensionObject;
    [global::System.Diagnostics.DebuggerNonUserCode]
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { 
      return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  /// <summary>
  ///当场景怪物全清完后的对话
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SCENE_INCIDENT_DIALOG")]
  public partial class SCENE_INCIDENT_DIALOG : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Three independent optional strings at tags 2 to 4; each empty one is omitted, so a row with
    /// only dialog1 set writes its id and one string field, and a reader gets "" for the other two
    /// from their initializers.
    /// </summary>
    private int _id;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int id {
      get { return _id; }
      set { _id = value; }
    }

    private string _dialog1 = string.Empty;

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"dialog1", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string dialog1 {
      get { return _dialog1; }
      set { _dialog1 = value; }
    }

    /// <summary>
    /// Because empty dialog strings are never written, a gap such as dialog1 and dialog3 set with
    /// dialog2 empty reads back with dialog2 as "", not null.
    /// </summary>
    private string _dialog2 = string.Empty;

    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"dialog2", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string dialog2 {
      get { return _dialog2; }
      set { _dialog2 = value; }
    }

    private string _dialog3 = string.Empty;

    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"dialog3", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string dialog3 {
      get { return _dialog3; }
      set { _dialog3 = value; }
    }

    private ProtoBuf.IExtension extensionObject;
    [global::System.Diagnostics.DebuggerNonUserCode]
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { 
      return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SCENE_INCIDENT_DIALOG_ARRAY")]
  public partial class SCENE_INCIDENT_DIALOG_ARRAY : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Wrapper for the dialog rows, the last table contract in this namespace, sharing the repeated
    /// tag 1 layout of all the other wrappers.
    /// </summary>
    private readonly global::System.Collections.Generic.List<SCENE_INCIDENT_DIALOG> _items = new global::System.Collections.Generic.List<SCENE_INCIDENT_DIALOG>();
    [global::ProtoBuf.ProtoMember(1, Name=@"items", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<SCENE_INCIDENT_DIALOG> items {
      get { return _items; }
    }
  
    private ProtoBuf.IExtension extensionObject;
    [global::System.Diagnostics.DebuggerNonUserCode]
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { 
      // Same lazy store as every other contract: unknown tags seen while reading the wrapper are
      // kept here and written out again on the next serialization.
      return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

}
