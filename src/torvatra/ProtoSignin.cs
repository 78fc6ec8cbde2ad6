/*
 * Declares the four sign-in messages: a request for one actor's list, the reply with counts and
 * per-day awards, a request to take one day's award, and its result code. Each class is a property
 * bag that protobuf-net reads and writes by field number. The reply's awards list has no setter,
 * so deserialization fills the existing list in place.
 */
namespace torvatra
{
  /// <summary>
  /// 12288 CMD_REQ_GET_SIGNINLIST.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqGetSigninList")]
  public partial class ReqGetSigninList : global::ProtoBuf.IExtensible
  {
    public ReqGetSigninList() {}

    private ulong _uidActor;
    /// <summary>
    /// A ulong with TwosComplement is written as an unsigned varint, so large actor ids cost up to
    /// ten bytes; being required, it is written even when zero.
    /// </summary>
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
  /// 12289: days signed this month, whether today is signed (0 = not yet), the month's length and
  /// one award per day.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ResGetSigninList")]
  public partial class ResGetSigninList : global::ProtoBuf.IExtensible
  {
    public ResGetSigninList() {}

    private int _signinCount;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"signinCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int signinCount
    {
      get { return _signinCount; }
      set { _signinCount = value; }
    }

    /// <summary>
    /// An int rather than a bool, and nothing here limits it to 0 or 1, so readers should test for
    /// non-zero rather than compare with 1.
    /// </summary>
    private int _isSignToday;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"isSignToday", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int isSignToday
    {
      get { return _isSignToday; }
      set { _isSignToday = value; }
    }

    /// <summary>
    /// Sent separately from awards, and nothing in this class forces awards.Count to equal it, so
    /// code that indexes awards by day should check both.
    /// </summary>
    private int _curMonthDayCount;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"curMonthDayCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int curMonthDayCount
    {
      get { return _curMonthDayCount; }
      set { _curMonthDayCount = value; }
    }

    /// <summary>
    /// Readonly and never null: on read, protobuf-net appends each repeated entry to this existing
    /// list. The list is not packed, so every award carries its own field tag, and an empty list
    /// writes nothing at all.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::torvatra.ClientAwardInfo> _awards = new global::System.Collections.Generic.List<global::torvatra.ClientAwardInfo>();
    [global::ProtoBuf.ProtoMember(4, Name=@"awards", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::torvatra.ClientAwardInfo> awards
    {
      get { return _awards; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// 12290 CMD_REQ_TAKE_SIGNIN: takeIndex is the day's index in the month, from 0.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqTakeSigninAward")]
  public partial class ReqTakeSigninAward : global::ProtoBuf.IExtensible
  {
    public ReqTakeSigninAward() {}

    private ulong _uidActor;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"uidActor", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong uidActor
    {
      get { return _uidActor; }
      set { _uidActor = value; }
    }

    /// <summary>
    /// A uint, so a negative day cannot be encoded; because days start at 0, the last valid index
    /// is curMonthDayCount - 1, for example 29 in a 30-day month.
    /// </summary>
    private uint _takeIndex;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"takeIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint takeIndex
    {
      get { return _takeIndex; }
      set { _takeIndex = value; }
    }

    /// <summary>
    /// As in every message here, unknown fields read from the peer are kept in extensionObject and
    /// written out again.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// 12291.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ResTakeSigninAward")]
  public partial class ResTakeSigninAward : global::ProtoBuf.IExtensible
  {
    public ResTakeSigninAward() {}

    /// <summary>
    /// Defaults to enRetCode_OK, value 0, so a reply whose iRet is never set reads as success.
    /// </summary>
    private global::torvatra.ResTakeSigninAward.enRetCode _iRet;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"iRet", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::torvatra.ResTakeSigninAward.enRetCode iRet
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
}
