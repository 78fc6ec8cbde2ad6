/*
 * Declares the union messages: a paged request and reply for the weekly union ranking, results for
 * receiving a union task, requests and results for giving up a task or taking its award, and two
 * pushes about the player's membership. Paging works by Offset and Count in the request, with
 * AllCount in the reply giving the total. Every reply nests its own enRetCode, where 0 is success
 * and also the default. Every class keeps an extension object, so unknown fields survive a read
 * and write.
 */
namespace torvatra
{
  /// <summary>
  /// 24624 CMD_REQ_GET_UNION_RANK_WEEK: one page of this week's union ranking.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqGetUnionRankOfWeek")]
  public partial class ReqGetUnionRankOfWeek : global::ProtoBuf.IExtensible
  {
    public ReqGetUnionRankOfWeek() {}

    /// <summary>
    /// Nothing here checks that Offset and Count are non-negative. To walk the whole ranking, a
    /// caller advances Offset by the entries received until it reaches AllCount; for AllCount 25
    /// and Count 10, that means offsets 0, 10 and 20.
    /// </summary>
    private int _Offset;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"Offset", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Offset
    {
      get { return _Offset; }
      set { _Offset = value; }
    }

    /// <summary>
    /// A signed varint; a negative count would be written in ten bytes and is left for the receiver
    /// to reject.
    /// </summary>
    private int _Count;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"Count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Count
    {
      get { return _Count; }
      set { _Count = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// 24625.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ResGetUnionRankOfWeek")]
  public partial class ResGetUnionRankOfWeek : global::ProtoBuf.IExtensible
  {
    public ResGetUnionRankOfWeek() {}

    /// <summary>
    /// The total number of ranked unions, not the size of this page, so UnionRankingList.Count can
    /// be smaller; for example, 5 on the last page when AllCount is 25 and pages hold 10.
    /// </summary>
    private int _AllCount;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"AllCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int AllCount
    {
      get { return _AllCount; }
      set { _AllCount = value; }
    }

    /// <summary>
    /// protobuf-net fills this readonly list by appending on read. Each StudentUnionRankingInfo is
    /// a nested message with its own tag, so an empty page writes nothing and reads back as an
    /// empty list, never null.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::torvatra.StudentUnionRankingInfo> _UnionRankingList = new global::System.Collections.Generic.List<global::torvatra.StudentUnionRankingInfo>();
    [global::ProtoBuf.ProtoMember(2, Name=@"UnionRankingList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::torvatra.StudentUnionRankingInfo> UnionRankingList
    {
      get { return _UnionRankingList; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// 24619 CMD_RES_RECEIVE_MYUNION_ONETAKE, answering ReqReceiveMyUnionTask.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ResReceiveMyUnionTask")]
  public partial class ResReceiveMyUnionTask : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// The reply holds only a result code and names no task, so the sender has to remember which
    /// task it asked to receive.
    /// </summary>
    public ResReceiveMyUnionTask() {}

    private global::torvatra.ResReceiveMyUnionTask.enRetCode _iRet;
    /// <summary>
    /// Required and defaulting to enRetCode_OK, so a reply built without setting iRet still reports
    /// success on the wire.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"iRet", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::torvatra.ResReceiveMyUnionTask.enRetCode iRet
    {
      get { return _iRet; }
      set { _iRet = value; }
    }

    [global::ProtoBuf.ProtoContract(Name=@"enRetCode")]
    public enum enRetCode
    {
      [global::ProtoBuf.ProtoEnum(Name=@"enRetCode_OK", Value=0)]
      enRetCode_OK = 0,

      [global::ProtoBuf.ProtoEnum(Name=@"enRetCode_Fail", Value=1)]
      enRetCode_Fail = 1,

      [global::ProtoBuf.ProtoEnum(Name=@"enRetCode_FailCD", Value=2)]
      enRetCode_FailCD = 2,

      [global::ProtoBuf.ProtoEnum(Name=@"enRetCode_FailDiamond", Value=3)]
      enRetCode_FailDiamond = 3
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// 24620 CMD_REQ_GIVEUP_MYUNION_ONETAKE.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqGiveUpMyUnionTask")]
  public partial class ReqGiveUpMyUnionTask : global::ProtoBuf.IExtensible
  {
    public ReqGiveUpMyUnionTask() {}

    /// <summary>
    /// unionID and TaskID together name the task. Both are required, so a zero union id is still
    /// written rather than omitted.
    /// </summary>
    private ulong _unionID;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"unionID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong unionID
    {
      get { return _unionID; }
      set { _unionID = value; }
    }

    /// <summary>
    /// TaskID is a signed int while unionID is a ulong, so a negative task id would be written as a
    /// ten-byte varint.
    /// </summary>
    private int _TaskID;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"TaskID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int TaskID
    {
      get { return _TaskID; }
      set { _TaskID = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// 24621.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ResGiveUpMyUnionTask")]
  public partial class ResGiveUpMyUnionTask : global::ProtoBuf.IExtensible
  {
    public ResGiveUpMyUnionTask() {}

    /// <summary>
    /// Required, and enRetCode_OK (value 0) is the default, so an unset result is sent as success.
    /// </summary>
    private global::torvatra.ResGiveUpMyUnionTask.enRetCode _iRet;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"iRet", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::torvatra.ResGiveUpMyUnionTask.enRetCode iRet
    {
      get { return _iRet; }
      set { _iRet = value; }
    }

    [global::ProtoBuf.ProtoContract(Name=@"enRetCode")]
    public enum enRetCode
    {
      [global::ProtoBuf.ProtoEnum(Name=@"enRetCode_OK", Value=0)]
      enRetCode_OK = 0,

      /// <summary>
      /// Only two outcomes exist, so a failed give-up reply carries no reason.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"enRetCode_Fail", Value=1)]
      enRetCode_Fail = 1
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// 24622 CMD_REQ_TAKE_MYUNION_AWARD.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqTakeMyUnionAward")]
  public partial class ReqTakeMyUnionAward : global::ProtoBuf.IExtensible
  {
    public ReqTakeMyUnionAward() {}

    /// <summary>
    /// Uses the same pair of keys as ReqGiveUpMyUnionTask, with the same field numbers 1 and 2.
    /// </summary>
    private ulong _unionID;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"unionID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong unionID
    {
      get { return _unionID; }
      set { _unionID = value; }
    }

    private int _TaskID;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"TaskID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int TaskID
    {
      get { return _TaskID; }
      set { _TaskID = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// 24623.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ResTakeMyUnionAward")]
  public partial class ResTakeMyUnionAward : global::ProtoBuf.IExtensible
  {
    public ResTakeMyUnionAward() {}

    /// <summary>
    /// Defaults to enRetCode_OK, value 0, like the other union replies, so an unassigned iRet reads
    /// as success.
    /// </summary>
    private global::torvatra.ResTakeMyUnionAward.enRetCode _iRet;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"iRet", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::torvatra.ResTakeMyUnionAward.enRetCode iRet
    {
      get { return _iRet; }
      set { _iRet = value; }
    }

    [global::ProtoBuf.ProtoContract(Name=@"enRetCode")]
    public enum enRetCode
    {
      [global::ProtoBuf.ProtoEnum(Name=@"enRetCode_OK", Value=0)]
      enRetCode_OK = 0,

      [global::ProtoBuf.ProtoEnum(Name=@"enRetCode_Fail", Value=1)]
      enRetCode_Fail = 1,

      [global::ProtoBuf.ProtoEnum(Name=@"enRetCode_Reset", Value=2)]
      enRetCode_Reset = 2
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// 24626 CMD_PSH_CHANGE_MYUNION_INFO: the player's new duty; unionID 0 means the player was
  /// removed.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PushChangeMyUnionInfo")]
  public partial class PushChangeMyUnionInfo : global::ProtoBuf.IExtensible
  {
    public PushChangeMyUnionInfo() {}

    private ulong _unionID;
    /// <summary>
    /// A unionID of 0 is a real value here, not an absent field: IsRequired makes protobuf-net
    /// write it, so a removal still arrives with both fields present.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"unionID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong unionID
    {
      get { return _unionID; }
      set { _unionID = value; }
    }

    private global::torvatra.enUnionDuty _duty;
    /// <summary>
    /// Also required and always present; when unionID is 0, the duty has no union to apply to, so
    /// handlers should check unionID first.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"duty", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::torvatra.enUnionDuty duty
    {
      get { return _duty; }
      set { _duty = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// 24629 CMD_PSH_HAVE_NEW_UNION: the player joined a union.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PushHaveNewUnion")]
  public partial class PushHaveNewUnion : global::ProtoBuf.IExtensible
  {
    public PushHaveNewUnion() {}

    private ulong _unionID;
    /// <summary>
    /// Unlike PushChangeMyUnionInfo, this push carries the union's display name along with its id,
    /// so the joining player can show it without another request.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"unionID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong unionID
    {
      get { return _unionID; }
      set { _unionID = value; }
    }

    /// <summary>
    /// Initialised to empty so that a push built without a name still writes the required string,
    /// instead of leaving it out as null.
    /// </summary>
    private string _unionName = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"unionName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string unionName
    {
      get { return _unionName; }
      set { _unionName = value; }
    }

    /// <summary>
    /// Unknown fields read from the peer are kept here so they survive re-serialization.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
