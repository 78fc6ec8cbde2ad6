/*
 * Defines the messages for the activity panel and two smaller request and reply pairs.
 * ReqGetActivityList is answered by ResGetActivityList, which nests ActivityInfo entries that hold
 * ActivityDayAward lists of ClientAwardInfo. An award is then claimed with ReqTakeActivityAward,
 * naming an activity id, and ResTakeActivityAward returns a result code with that id.
 * ReqSuggestBug/ResSuggestBug and ReqChangeLottery/ResChangeLottery stand apart from that flow.
 * Every class is a protobuf-net contract, so field and enum numbers must stay fixed.
 */
namespace torvatra
{
  /// <summary>
  /// One day's awards of an activity.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ActivityDayAward")]
  public partial class ActivityDayAward : global::ProtoBuf.IExtensible
  {
    public ActivityDayAward() {}

    /// <summary>
    /// Read-only with no setter, so protobuf-net adds each decoded entry to this existing list.
    /// Reading into an instance that already has entries appends rather than replaces. An empty
    /// list writes nothing, so an omitted field and an empty list read back the same way.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::torvatra.ClientAwardInfo> _awards = new global::System.Collections.Generic.List<global::torvatra.ClientAwardInfo>();
    [global::ProtoBuf.ProtoMember(1, Name=@"awards", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::torvatra.ClientAwardInfo> awards
    {
      get { return _awards; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// One running activity: its id, which kind of tab shows it, and what its panel shows: its time
  /// (Unix seconds), its text, its awards (one list a day for the daily login, else one list), whether
  /// an award can be taken now, and the daily login's day (0 for the first).
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ActivityInfo")]
  public partial class ActivityInfo : global::ProtoBuf.IExtensible
  {
    public ActivityInfo() {}

    /// <summary>
    /// Required. ReqTakeActivityAward.id and ResTakeActivityAward.id carry an activity id of the
    /// same uint type.
    /// </summary>
    private uint _id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint id
    {
      get { return _id; }
      set { _id = value; }
    }

    /// <summary>
    /// Written as the enum's integer value. Because it is required, it is present on the wire even
    /// when that value is 0.
    /// </summary>
    private global::torvatra.enActivityType _type;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::torvatra.enActivityType type
    {
      get { return _type; }
      set { _type = value; }
    }

    /// <summary>
    /// Optional with protobuf-net's implicit zero default, so 0 is not written and a missing field
    /// reads as 0. A reader cannot tell an activity sent without a begin time from one sent with 0.
    /// </summary>
    private ulong _beginTime;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"beginTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong beginTime
    {
      get { return _beginTime; }
      set { _beginTime = value; }
    }

    /// <summary>
    /// Same encoding as beginTime. For example, beginTime 1000 and endTime 4600 give a span of 3600
    /// seconds, one hour. Because both are unsigned, subtracting in the default unchecked context
    /// wraps to a huge number if endTime is below beginTime.
    /// </summary>
    private ulong _endTime;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"endTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong endTime
    {
      get { return _endTime; }
      set { _endTime = value; }
    }

    /// <summary>
    /// Starts as an empty string, so an instance read from a message without field 5 holds empty
    /// text rather than null.
    /// </summary>
    private string _content = "";
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"content", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string content
    {
      get { return _content; }
      set { _content = value; }
    }

    /// <summary>
    /// When the lists are in day order and the first day is numbered 0, a dayIndex of 2 selects the
    /// third list, dayAwards[2]. Like ActivityDayAward.awards, decoding appends to this read-only
    /// list.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::torvatra.ActivityDayAward> _dayAwards = new global::System.Collections.Generic.List<global::torvatra.ActivityDayAward>();
    [global::ProtoBuf.ProtoMember(6, Name=@"dayAwards", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::torvatra.ActivityDayAward> dayAwards
    {
      get { return _dayAwards; }
    }

    /// <summary>
    /// Optional with a false default, so only true is ever written. A missing field reads back as
    /// false.
    /// </summary>
    private bool _isCanTake;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"isCanTake", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool isCanTake
    {
      get { return _isCanTake; }
      set { _isCanTake = value; }
    }

    /// <summary>
    /// Optional with a zero default, so the first day, 0, is never sent and is restored from the
    /// default on reading. A negative value would be encoded as a ten-byte varint under
    /// TwosComplement.
    /// </summary>
    private int _dayIndex;
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"dayIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int dayIndex
    {
      get { return _dayIndex; }
      set { _dayIndex = value; }
    }

    /// <summary>
    /// Keeps fields this contract does not declare across a read and a later write, as in the other
    /// messages.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// 11792 CMD_REQ_GET_ACTIVITYLIST.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqGetActivityList")]
  public partial class ReqGetActivityList : global::ProtoBuf.IExtensible
  {
    public ReqGetActivityList() {}

    /// <summary>
    /// Required 64-bit actor id, so it is written even when left at 0. It has the same ulong type
    /// as ReqGetMyAuctionGoodsList.uidActor.
    /// </summary>
    private ulong _uidActor;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"uidActor", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong uidActor
    {
      get { return _uidActor; }
      set { _uidActor = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// 11793.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ResGetActivityList")]
  public partial class ResGetActivityList : global::ProtoBuf.IExtensible
  {
    public ResGetActivityList() {}

    /// <summary>
    /// Each ActivityInfo is written as a nested length-prefixed message in list order. An empty
    /// list writes nothing, so a reply with no activities carries no field 1 at all.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::torvatra.ActivityInfo> _activityList = new global::System.Collections.Generic.List<global::torvatra.ActivityInfo>();
    [global::ProtoBuf.ProtoMember(1, Name=@"activityList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::torvatra.ActivityInfo> activityList
    {
      get { return _activityList; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// 11794 CMD_REQ_TAKE_ACTIVITYAWARD: param1 picks the day slot for the daily-login activity.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqTakeActivityAward")]
  public partial class ReqTakeActivityAward : global::ProtoBuf.IExtensible
  {
    public ReqTakeActivityAward() {}

    /// <summary>
    /// The activity to claim from, the same kind of uint id as ActivityInfo.id.
    /// </summary>
    private uint _id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint id
    {
      get { return _id; }
      set { _id = value; }
    }

    /// <summary>
    /// Required, so it is written on every request, as 0 when left unset. That includes activities
    /// other than the daily login.
    /// </summary>
    private uint _param1;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"param1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint param1
    {
      get { return _param1; }
      set { _param1 = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// 11795: id is the activity whose award was taken.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ResTakeActivityAward")]
  public partial class ResTakeActivityAward : global::ProtoBuf.IExtensible
  {
    public ResTakeActivityAward() {}

    /// <summary>
    /// Decoded from its integer value. A reply whose iRet reads 0 is enRetCode_OK.
    /// </summary>
    private global::torvatra.ResTakeActivityAward.enRetCode _iRet;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"iRet", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::torvatra.ResTakeActivityAward.enRetCode iRet
    {
      get { return _iRet; }
      set { _iRet = value; }
    }

    /// <summary>
    /// Echoes an activity id, so the reply can be matched to one ActivityInfo when several are
    /// listed.
    /// </summary>
    private uint _id;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint id
    {
      get { return _id; }
      set { _id = value; }
    }

    /// <summary>
    /// Scoped inside this class. Other replies declare their own enRetCode with overlapping names,
    /// but these are separate types, so comparing them needs a cast to their integer values.
    /// </summary>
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
  /// 11780 CMD_REQ_SUGGEST_BUG.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqSuggestBug")]
  public partial class ReqSuggestBug : global::ProtoBuf.IExtensible
  {
    public ReqSuggestBug() {}

    /// <summary>
    /// Required, so an empty title is still written as a zero-length string. Protobuf strings
    /// travel as length-prefixed UTF-8.
    /// </summary>
    private string _title = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"title", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string title
    {
      get { return _title; }
      set { _title = value; }
    }

    /// <summary>
    /// Same encoding as title. Both fields start empty rather than null, so a fresh request always
    /// serializes both.
    /// </summary>
    private string _context = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"context", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string context
    {
      get { return _context; }
      set { _context = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// 11781.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ResSuggestBug")]
  public partial class ResSuggestBug : global::ProtoBuf.IExtensible
  {
    public ResSuggestBug() {}

    /// <summary>
    /// Only two outcomes are defined, and 0 is enRetCode_OK.
    /// </summary>
    private global::torvatra.ResSuggestBug.enRetCode _iRet;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"iRet", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::torvatra.ResSuggestBug.enRetCode iRet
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
      enRetCode_Fail = 1
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// 11796 CMD_REQ_CHANGE_LOTTERY: exchange a gift code.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqChangeLottery")]
  public partial class ReqChangeLottery : global::ProtoBuf.IExtensible
  {
    public ReqChangeLottery() {}

    /// <summary>
    /// Required, so the code text is written even when empty, as length-prefixed UTF-8.
    /// </summary>
    private string _lottery = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"lottery", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string lottery
    {
      get { return _lottery; }
      set { _lottery = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// 11797: awards is what the code gave.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ResChangeLottery")]
  public partial class ResChangeLottery : global::ProtoBuf.IExtensible
  {
    public ResChangeLottery() {}

    /// <summary>
    /// Read this together with awards. A value of 0 is enRetCode_OK.
    /// </summary>
    private global::torvatra.ResChangeLottery.enRetCode _iRet;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"iRet", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::torvatra.ResChangeLottery.enRetCode iRet
    {
      get { return _iRet; }
      set { _iRet = value; }
    }

    /// <summary>
    /// Appends on decode like the other award lists. An empty list writes nothing, so a reply that
    /// carries no awards has no field 2.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::torvatra.ClientAwardInfo> _awards = new global::System.Collections.Generic.List<global::torvatra.ClientAwardInfo>();
    [global::ProtoBuf.ProtoMember(2, Name=@"awards", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::torvatra.ClientAwardInfo> awards
    {
      get { return _awards; }
    }

    /// <summary>
    /// Values 2 and 3 are separate results from the generic enRetCode_Fail. Their numbers, not
    /// their names, are what is transmitted.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"enRetCode")]
    public enum enRetCode
    {
      [global::ProtoBuf.ProtoEnum(Name=@"enRetCode_OK", Value=0)]
      enRetCode_OK = 0,

      [global::ProtoBuf.ProtoEnum(Name=@"enRetCode_Fail", Value=1)]
      enRetCode_Fail = 1,

      [global::ProtoBuf.ProtoEnum(Name=@"enRetCode_Changed", Value=2)]
      enRetCode_Changed = 2,

      [global::ProtoBuf.ProtoEnum(Name=@"enRetCode_NoLottery", Value=3)]
      enRetCode_NoLottery = 3
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
