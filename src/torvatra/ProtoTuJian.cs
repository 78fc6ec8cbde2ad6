/*
 * Carries the TuJian messages, each keyed by enTuJianType: a fetch of one type's full state, a
 * request and reply to take the award for one collection count, and a push announcing one newly
 * collected id. ResGetTuJianInfo's two lists hold the same kinds of values that
 * PshAddTuJian.TuJian and ResTakeTuJianAward.TakeAwardTuJianNum carry one at a time. Field
 * numbers, not names, decide the wire format.
 */
namespace torvatra
{
  /// <summary>
  /// 11264 CMD_REQ_GET_TUJIANINFO: the collected ids of one illustrated-book type.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqGetTuJianInfo")]
  public partial class ReqGetTuJianInfo : global::ProtoBuf.IExtensible
  {
    public ReqGetTuJianInfo() {}

    private global::torvatra.enTuJianType _type;
    /// <summary>
    /// Required, so protobuf-net writes the type even when it is the enum's zero member; it goes on
    /// the wire as a varint of the underlying value.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::torvatra.enTuJianType type
    {
      get { return _type; }
      set { _type = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// 11265: TuJianList holds the collected item ids, TakeAwardTuJianNum the collection counts whose
  /// award was taken.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ResGetTuJianInfo")]
  public partial class ResGetTuJianInfo : global::ProtoBuf.IExtensible
  {
    public ResGetTuJianInfo() {}

    /// <summary>
    /// The reply echoes a type, which lets it be told apart from a reply for another type.
    /// </summary>
    private global::torvatra.enTuJianType _type;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::torvatra.enTuJianType type
    {
      get { return _type; }
      set { _type = value; }
    }

    /// <summary>
    /// A repeated field of unpacked varints: each id carries its own tag, and protobuf-net appends
    /// ids to this readonly list on read. Nothing here keeps the ids unique or sorted, so a
    /// duplicate id from the peer stays as two entries.
    /// </summary>
    private readonly global::System.Collections.Generic.List<int> _TuJianList = new global::System.Collections.Generic.List<int>();
    [global::ProtoBuf.ProtoMember(2, Name=@"TuJianList", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> TuJianList
    {
      get { return _TuJianList; }
    }

    /// <summary>
    /// Holds collection counts, not item ids: for example, an entry of 10 means the award for the
    /// count 10 has been taken. An empty list writes nothing and reads back as an empty list, never
    /// null.
    /// </summary>
    private readonly global::System.Collections.Generic.List<int> _TakeAwardTuJianNum = new global::System.Collections.Generic.List<int>();
    [global::ProtoBuf.ProtoMember(3, Name=@"TakeAwardTuJianNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> TakeAwardTuJianNum
    {
      get { return _TakeAwardTuJianNum; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// 11268 CMD_REQ_TAKE_TUJIANAWARD: TuJianNum is the collection count whose award is asked for.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqTakeTuJianAward")]
  public partial class ReqTakeTuJianAward : global::ProtoBuf.IExtensible
  {
    public ReqTakeTuJianAward() {}

    private global::torvatra.enTuJianType _type;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::torvatra.enTuJianType type
    {
      get { return _type; }
      set { _type = value; }
    }

    /// <summary>
    /// Names a count threshold, the same kind of value listed in
    /// ResGetTuJianInfo.TakeAwardTuJianNum, not an item id.
    /// </summary>
    private int _TuJianNum;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"TuJianNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int TuJianNum
    {
      get { return _TuJianNum; }
      set { _TuJianNum = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// 11269.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ResTakeTuJianAward")]
  public partial class ResTakeTuJianAward : global::ProtoBuf.IExtensible
  {
    public ResTakeTuJianAward() {}

    private global::torvatra.ResTakeTuJianAward.enRetCode _iRet;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"iRet", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::torvatra.ResTakeTuJianAward.enRetCode iRet
    {
      get { return _iRet; }
      set { _iRet = value; }
    }

    /// <summary>
    /// The reply repeats both the type and the count, so it can be matched to its request without
    /// any other state.
    /// </summary>
    private global::torvatra.enTuJianType _type;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::torvatra.enTuJianType type
    {
      get { return _type; }
      set { _type = value; }
    }

    private int _TakeAwardTuJianNum;
    /// <summary>
    /// Required, so it is written even on a failed reply, possibly as 0; readers should look at
    /// iRet before trusting it.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"TakeAwardTuJianNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int TakeAwardTuJianNum
    {
      get { return _TakeAwardTuJianNum; }
      set { _TakeAwardTuJianNum = value; }
    }

    [global::ProtoBuf.ProtoContract(Name=@"enRetCode")]
    public enum enRetCode
    {
      /// <summary>
      /// enRetCode_OK is value 0 and also the default, so a reply whose iRet is never set reads as
      /// success.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"enRetCode_OK", Value=0)]
      enRetCode_OK = 0,

      [global::ProtoBuf.ProtoEnum(Name=@"enRetCode_Fail", Value=1)]
      enRetCode_Fail = 1,

      [global::ProtoBuf.ProtoEnum(Name=@"enRetCode_NotEnough", Value=2)]
      enRetCode_NotEnough = 2
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// 11266 CMD_PSH_ADD_TUJIAN: an item id newly collected.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PshAddTuJian")]
  public partial class PshAddTuJian : global::ProtoBuf.IExtensible
  {
    public PshAddTuJian() {}

    private global::torvatra.enTuJianType _type;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::torvatra.enTuJianType type
    {
      get { return _type; }
      set { _type = value; }
    }

    private int _TuJian;
    /// <summary>
    /// One item id, the same kind of value held in ResGetTuJianInfo.TuJianList; nothing here
    /// rejects an id that is already in that list.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"TuJian", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int TuJian
    {
      get { return _TuJian; }
      set { _TuJian = value; }
    }

    /// <summary>
    /// Unknown fields from the peer are kept here and written again when the message is
    /// re-serialized.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
