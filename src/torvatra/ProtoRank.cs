/*
 * Defines the protobuf-net row and response messages for three ranking boards: pay, home
 * prosperity and learning. The two row classes here share one layout under tags 1 to 6 and differ
 * only in the name of the score at tag 6. Each response pairs the caller's own score and position
 * with the total count and a list of rows, using tags 1, 3, 5 and 7. Since tags alone decide how
 * bytes are read, the reader must pick the class that matches the message; nothing in the data
 * marks which board it is.
 */
namespace torvatra
{
  /// <summary>
  /// One row of the pay ranking; same shape and tags as ExpRankRecord (Manager.cs), with PayNum in
  /// place of Exp.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PayRankRecord")]
  public partial class PayRankRecord : global::ProtoBuf.IExtensible
  {
    public PayRankRecord() {}

    /// <summary>
    /// Tags 1 to 6 match BoomRankRecord exactly, so bytes written from one class decode cleanly as
    /// the other, with PayNum landing in BoomNum.
    /// </summary>
    private ulong _uidActor;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"uidActor", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong uidActor
    {
      get { return _uidActor; }
      set { _uidActor = value; }
    }

    /// <summary>
    /// Rank is a signed int with no range enforced here.
    /// </summary>
    private int _Rank;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"Rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Rank
    {
      get { return _Rank; }
      set { _Rank = value; }
    }

    private int _HeadIcon;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"HeadIcon", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int HeadIcon
    {
      get { return _HeadIcon; }
      set { _HeadIcon = value; }
    }

    private string _ActorName = "";
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"ActorName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string ActorName
    {
      get { return _ActorName; }
      set { _ActorName = value; }
    }

    private int _Level;
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"Level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Level
    {
      get { return _Level; }
      set { _Level = value; }
    }

    /// <summary>
    /// PayNum is a signed int, unlike the uint money in PayDataInfo, so it cannot hold totals above
    /// 2147483647.
    /// </summary>
    private int _PayNum;
    [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"PayNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int PayNum
    {
      get { return _PayNum; }
      set { _PayNum = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// One row of the home-prosperity ranking; same shape and tags as ExpRankRecord, with BoomNum in
  /// place of Exp.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"BoomRankRecord")]
  public partial class BoomRankRecord : global::ProtoBuf.IExtensible
  {
    public BoomRankRecord() {}

    /// <summary>
    /// Same tag-1 actor id as in PayRankRecord; values are not checked for uniqueness across rows.
    /// </summary>
    private ulong _uidActor;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"uidActor", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong uidActor
    {
      get { return _uidActor; }
      set { _uidActor = value; }
    }

    private int _Rank;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"Rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Rank
    {
      get { return _Rank; }
      set { _Rank = value; }
    }

    private int _HeadIcon;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"HeadIcon", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int HeadIcon
    {
      get { return _HeadIcon; }
      set { _HeadIcon = value; }
    }

    private string _ActorName = "";
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"ActorName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string ActorName
    {
      get { return _ActorName; }
      set { _ActorName = value; }
    }

    private int _Level;
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"Level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Level
    {
      get { return _Level; }
      set { _Level = value; }
    }

    /// <summary>
    /// BoomNum is the only member whose name differs from PayRankRecord, and it sits at the same
    /// tag 6.
    /// </summary>
    private int _BoomNum;
    [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"BoomNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int BoomNum
    {
      get { return _BoomNum; }
      set { _BoomNum = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// 10501 CMD_RES_GET_LEARNING_RANK, answering ReqGetRank; tags as in ResGetRankExp.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ResGetRankLearning")]
  public partial class ResGetRankLearning : global::ProtoBuf.IExtensible
  {
    public ResGetRankLearning() {}

    /// <summary>
    /// Tags run 1, 3, 5, 7 with the even numbers unused. A field that arrives under an even tag
    /// matches nothing here and is kept in the extension object.
    /// </summary>
    private int _MyLearning;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"MyLearning", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int MyLearning
    {
      get { return _MyLearning; }
      set { _MyLearning = value; }
    }

    /// <summary>
    /// AllCount is its own field and is not derived from RankRecordList.Count.
    /// </summary>
    private int _AllCount;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"AllCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int AllCount
    {
      get { return _AllCount; }
      set { _AllCount = value; }
    }

    /// <summary>
    /// Rows are nested LearningRankRecord messages under tag 5, one entry each, kept in the order
    /// received.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::torvatra.LearningRankRecord> _RankRecordList = new global::System.Collections.Generic.List<global::torvatra.LearningRankRecord>();
    [global::ProtoBuf.ProtoMember(5, Name=@"RankRecordList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::torvatra.LearningRankRecord> RankRecordList
    {
      get { return _RankRecordList; }
    }

    /// <summary>
    /// MyRanking is a separate tag-7 field, so the caller's position arrives whether or not the
    /// caller's own row is among the records sent.
    /// </summary>
    private int _MyRanking;
    [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"MyRanking", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int MyRanking
    {
      get { return _MyRanking; }
      set { _MyRanking = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// 10505 CMD_RES_GET_BOOM_RANK, answering ReqGetRank; tags as in ResGetRankExp.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ResGetRankBoom")]
  public partial class ResGetRankBoom : global::ProtoBuf.IExtensible
  {
    public ResGetRankBoom() {}

    /// <summary>
    /// MyBoom takes tag 1, the same slot as MyLearning and MyPay in the sibling responses.
    /// </summary>
    private int _MyBoom;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"MyBoom", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int MyBoom
    {
      get { return _MyBoom; }
      set { _MyBoom = value; }
    }

    private int _AllCount;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"AllCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int AllCount
    {
      get { return _AllCount; }
      set { _AllCount = value; }
    }

    /// <summary>
    /// Filled in place by the serializer; decoding into an instance that already holds rows appends
    /// the new rows after them.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::torvatra.BoomRankRecord> _RankRecordList = new global::System.Collections.Generic.List<global::torvatra.BoomRankRecord>();
    [global::ProtoBuf.ProtoMember(5, Name=@"RankRecordList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::torvatra.BoomRankRecord> RankRecordList
    {
      get { return _RankRecordList; }
    }

    private int _MyRanking;
    [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"MyRanking", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int MyRanking
    {
      get { return _MyRanking; }
      set { _MyRanking = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// 10507 CMD_RES_GET_PAY_RANK, answering ReqGetRank; tags as in ResGetRankExp.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ResGetRankPay")]
  public partial class ResGetRankPay : global::ProtoBuf.IExtensible
  {
    public ResGetRankPay() {}

    /// <summary>
    /// MyPay is a signed int like PayNum, so the caller's own total and the row totals share the
    /// same range.
    /// </summary>
    private int _MyPay;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"MyPay", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int MyPay
    {
      get { return _MyPay; }
      set { _MyPay = value; }
    }

    private int _AllCount;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"AllCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int AllCount
    {
      get { return _AllCount; }
      set { _AllCount = value; }
    }

    /// <summary>
    /// Because PayRankRecord and BoomRankRecord share tags, this list would also decode boom rows
    /// without error, so the response class must match the command received.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::torvatra.PayRankRecord> _RankRecordList = new global::System.Collections.Generic.List<global::torvatra.PayRankRecord>();
    [global::ProtoBuf.ProtoMember(5, Name=@"RankRecordList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::torvatra.PayRankRecord> RankRecordList
    {
      get { return _RankRecordList; }
    }

    /// <summary>
    /// Required, so a MyRanking of 0 is still written as 38 00 (tag 7, varint 0).
    /// </summary>
    private int _MyRanking;
    [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"MyRanking", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int MyRanking
    {
      get { return _MyRanking; }
      set { _MyRanking = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
