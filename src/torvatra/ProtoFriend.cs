/*
 * Friend-system messages exchanged through protobuf-net. The paged requests for friends,
 * recommendations and applications share an offset/count shape. Their replies, and the search
 * reply, all hold an AllCount plus a list of FriendInfo rows. Search, apply, look-up, invite-code
 * and bind requests each carry a single key. For every request shown with its reply, the reply's
 * command id is one above the request's. The replies that report a result each declare their own
 * nested enRetCode, where 0 is OK.
 */
namespace torvatra
{
  /// <summary>
  /// One row of a friend, recommendation, applicant or search list (FriendUI, GiveUI, MailUI,
  /// HomeLandEdit).
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"FriendInfo")]
  public partial class FriendInfo : global::ProtoBuf.IExtensible
  {
    public FriendInfo() {}

    /// <summary>
    /// Sent as a plain varint in field 1. It has the same ulong type and field name as the
    /// uidFriend of ReqAddFriendApply and ReqLookFriend.
    /// </summary>
    private ulong _uidFriend;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"uidFriend", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong uidFriend
    {
      get { return _uidFriend; }
      set { _uidFriend = value; }
    }

    /// <summary>
    /// Written even when it is 0, because the field is required, so a row never arrives without an
    /// icon value.
    /// </summary>
    private int _HeadIcon;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"HeadIcon", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int HeadIcon
    {
      get { return _HeadIcon; }
      set { _HeadIcon = value; }
    }

    /// <summary>
    /// Starts as an empty string rather than null, so a row built without a name still has a string
    /// to write. IsRequired puts even that empty string on the wire.
    /// </summary>
    private string _ActorName = "";
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"ActorName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string ActorName
    {
      get { return _ActorName; }
      set { _ActorName = value; }
    }

    /// <summary>
    /// An int in field 4. Nothing here bounds it, so any level the peer sends is kept as is.
    /// </summary>
    private int _Level;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"Level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Level
    {
      get { return _Level; }
      set { _Level = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// 10752 CMD_REQ_GET_FRIENDLIST: one page of the friend list, offset and count in rows.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqGetFriendList")]
  public partial class ReqGetFriendList : global::ProtoBuf.IExtensible
  {
    public ReqGetFriendList() {}

    /// <summary>
    /// Neither offset nor count is range-checked here. A negative value would still be sent,
    /// costing ten bytes as a TwosComplement varint.
    /// </summary>
    private int _offset;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"offset", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int offset
    {
      get { return _offset; }
      set { _offset = value; }
    }

    /// <summary>
    /// Together with offset, this selects rows offset to offset + count - 1. For example, offset 20
    /// and count 10 ask for rows 20 to 29.
    /// </summary>
    private int _count;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int count
    {
      get { return _count; }
      set { _count = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// 10753: AllCount is the whole list's size, FriendList the requested page.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ResGetFriendList")]
  public partial class ResGetFriendList : global::ProtoBuf.IExtensible
  {
    public ResGetFriendList() {}

    /// <summary>
    /// Compare offset + FriendList.Count with AllCount to see whether more rows remain. For
    /// example, asking offset 20, count 10, getting 10 rows and AllCount 35 means the next page
    /// starts at 30 and holds at most 5 rows.
    /// </summary>
    private int _AllCount;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"AllCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int AllCount
    {
      get { return _AllCount; }
      set { _AllCount = value; }
    }

    /// <summary>
    /// This list is readonly with no setter, so it is never null and is filled by adding to this
    /// instance. A page with no rows deserializes to an empty list.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::torvatra.FriendInfo> _FriendList = new global::System.Collections.Generic.List<global::torvatra.FriendInfo>();
    [global::ProtoBuf.ProtoMember(2, Name=@"FriendList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::torvatra.FriendInfo> FriendList
    {
      get { return _FriendList; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// 10754 CMD_REQ_GET_RECOMMEND_FRIENDLIST: a batch of recommended players.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqGetRecommendFriendList")]
  public partial class ReqGetRecommendFriendList : global::ProtoBuf.IExtensible
  {
    public ReqGetRecommendFriendList() {}

    /// <summary>
    /// Same field numbers and shape as ReqGetFriendList, so the same paging arithmetic applies to
    /// recommendations.
    /// </summary>
    private int _offset;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"offset", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int offset
    {
      get { return _offset; }
      set { _offset = value; }
    }

    private int _count;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int count
    {
      get { return _count; }
      set { _count = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// 10755.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ResGetRecommendFriendList")]
  public partial class ResGetRecommendFriendList : global::ProtoBuf.IExtensible
  {
    public ResGetRecommendFriendList() {}

    /// <summary>
    /// Mirrors ResGetFriendList field for field, with AllCount as 1 and FriendList as 2. Code that
    /// reads one reply can read the other unchanged.
    /// </summary>
    private int _AllCount;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"AllCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int AllCount
    {
      get { return _AllCount; }
      set { _AllCount = value; }
    }

    /// <summary>
    /// This list is readonly and never null. Rows are appended on deserialization, so an empty
    /// batch leaves it empty rather than absent.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::torvatra.FriendInfo> _FriendList = new global::System.Collections.Generic.List<global::torvatra.FriendInfo>();
    [global::ProtoBuf.ProtoMember(2, Name=@"FriendList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::torvatra.FriendInfo> FriendList
    {
      get { return _FriendList; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// 10756 CMD_REQ_GET_ASK_FRIENDLIST: one page of pending friend applications.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqGetAskFriendList")]
  public partial class ReqGetAskFriendList : global::ProtoBuf.IExtensible
  {
    public ReqGetAskFriendList() {}

    /// <summary>
    /// Pages through pending applications with the same offset/count fields and numbers as the
    /// friend-list request.
    /// </summary>
    private int _offset;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"offset", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int offset
    {
      get { return _offset; }
      set { _offset = value; }
    }

    private int _count;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int count
    {
      get { return _count; }
      set { _count = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// 10757.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ResGetAskFriendList")]
  public partial class ResGetAskFriendList : global::ProtoBuf.IExtensible
  {
    public ResGetAskFriendList() {}

    /// <summary>
    /// The total number of pending applications, not the size of this page. Use it with offset and
    /// FriendList.Count to decide whether to ask again.
    /// </summary>
    private int _AllCount;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"AllCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int AllCount
    {
      get { return _AllCount; }
      set { _AllCount = value; }
    }

    /// <summary>
    /// Each application arrives as a FriendInfo row, so its uidFriend is the same kind of id the
    /// other friend messages use.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::torvatra.FriendInfo> _FriendList = new global::System.Collections.Generic.List<global::torvatra.FriendInfo>();
    [global::ProtoBuf.ProtoMember(2, Name=@"FriendList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::torvatra.FriendInfo> FriendList
    {
      get { return _FriendList; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// 10762 CMD_REQ_SEARCH_FRIENDLIST: players whose name matches ActorName.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqSearchFriend")]
  public partial class ReqSearchFriend : global::ProtoBuf.IExtensible
  {
    public ReqSearchFriend() {}

    /// <summary>
    /// Defaults to an empty string, which is still sent because the field is required.
    /// </summary>
    private string _ActorName = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ActorName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string ActorName
    {
      get { return _ActorName; }
      set { _ActorName = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// 10763.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ResSearchFriend")]
  public partial class ResSearchFriend : global::ProtoBuf.IExtensible
  {
    public ResSearchFriend() {}

    /// <summary>
    /// The search request has no offset or count, so AllCount and FriendList.Count are the only two
    /// sizes the caller gets for the result.
    /// </summary>
    private int _AllCount;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"AllCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int AllCount
    {
      get { return _AllCount; }
      set { _AllCount = value; }
    }

    /// <summary>
    /// This list is readonly and created here. A search with no match leaves it empty, never null.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::torvatra.FriendInfo> _FriendList = new global::System.Collections.Generic.List<global::torvatra.FriendInfo>();
    [global::ProtoBuf.ProtoMember(2, Name=@"FriendList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::torvatra.FriendInfo> FriendList
    {
      get { return _FriendList; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// 10764 CMD_REQ_ADD_FRIENDAPPLY: ask uidFriend to become a friend.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqAddFriendApply")]
  public partial class ReqAddFriendApply : global::ProtoBuf.IExtensible
  {
    public ReqAddFriendApply() {}

    /// <summary>
    /// The only field, sent as a plain varint. A value of 0 is still written, because the field is
    /// required.
    /// </summary>
    private ulong _uidFriend;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"uidFriend", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong uidFriend
    {
      get { return _uidFriend; }
      set { _uidFriend = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// 10765.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ResAddFriendApply")]
  public partial class ResAddFriendApply : global::ProtoBuf.IExtensible
  {
    public ResAddFriendApply() {}

    /// <summary>
    /// A new instance's iRet is 0, which is enRetCode_OK. A reply whose field was never set
    /// therefore reads as success.
    /// </summary>
    private global::torvatra.ResAddFriendApply.enRetCode _iRet;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"iRet", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::torvatra.ResAddFriendApply.enRetCode iRet
    {
      get { return _iRet; }
      set { _iRet = value; }
    }

    /// <summary>
    /// Only the numeric value travels, so these numbers must stay as the server defines them. This
    /// nested enum is a separate type from ResBindInviteCode.enRetCode, even though both name 0 OK
    /// and 1 Fail.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"enRetCode")]
    public enum enRetCode
    {
      [global::ProtoBuf.ProtoEnum(Name=@"enRetCode_OK", Value=0)]
      enRetCode_OK = 0,

      [global::ProtoBuf.ProtoEnum(Name=@"enRetCode_Fail", Value=1)]
      enRetCode_Fail = 1,

      [global::ProtoBuf.ProtoEnum(Name=@"enRetCode_FailHaveApply", Value=2)]
      enRetCode_FailHaveApply = 2,

      [global::ProtoBuf.ProtoEnum(Name=@"enRetCode_FailIsFriend", Value=3)]
      enRetCode_FailIsFriend = 3,

      [global::ProtoBuf.ProtoEnum(Name=@"enRetCode_FailFriendNumLimit", Value=4)]
      enRetCode_FailFriendNumLimit = 4
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// 10758 CMD_REQ_GET_INVITECODE.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqGetInviteCode")]
  public partial class ReqGetInviteCode : global::ProtoBuf.IExtensible
  {
    public ReqGetInviteCode() {}

    private ulong _uidActor;
    /// <summary>
    /// Unlike ReqGetExploreList, this request names the actor explicitly, as a ulong in field 1.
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
  /// 10759: the player's own code, how many players used it, and the code this player bound (0 =
  /// none).
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ResGetInviteCode")]
  public partial class ResGetInviteCode : global::ProtoBuf.IExtensible
  {
    public ResGetInviteCode() {}

    /// <summary>
    /// Codes are plain ints in field 1. A negative code would still round-trip, as a ten-byte
    /// varint.
    /// </summary>
    private int _InviteCode;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"InviteCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int InviteCode
    {
      get { return _InviteCode; }
      set { _InviteCode = value; }
    }

    /// <summary>
    /// InivteNum is written even when it is 0, because all three fields of this reply are required.
    /// </summary>
    private int _InivteNum;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"InivteNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int InivteNum
    {
      get { return _InivteNum; }
      set { _InivteNum = value; }
    }

    /// <summary>
    /// Field 3 here. The same name is field 1 in ReqBindInviteCode, because field numbers are per
    /// message.
    /// </summary>
    private int _BindedInviteCode;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"BindedInviteCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int BindedInviteCode
    {
      get { return _BindedInviteCode; }
      set { _BindedInviteCode = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// 10760 CMD_REQ_BIND_INVITECODE.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqBindInviteCode")]
  public partial class ReqBindInviteCode : global::ProtoBuf.IExtensible
  {
    public ReqBindInviteCode() {}

    private int _BindedInviteCode;
    /// <summary>
    /// The code to bind, as an int. The setter does no validation, so an unknown or own code is
    /// sent as set.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"BindedInviteCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int BindedInviteCode
    {
      get { return _BindedInviteCode; }
      set { _BindedInviteCode = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// 10761.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ResBindInviteCode")]
  public partial class ResBindInviteCode : global::ProtoBuf.IExtensible
  {
    public ResBindInviteCode() {}

    /// <summary>
    /// Defaults to enRetCode_OK, value 0, so an unfilled reply looks like a successful bind.
    /// </summary>
    private global::torvatra.ResBindInviteCode.enRetCode _iRet;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"iRet", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::torvatra.ResBindInviteCode.enRetCode iRet
    {
      get { return _iRet; }
      set { _iRet = value; }
    }

    /// <summary>
    /// Values 2 to 4 mean different things here than in ResAddFriendApply.enRetCode. Value 2 is
    /// FailBinded here but FailHaveApply there, so a handler must switch on the right nested type.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"enRetCode")]
    public enum enRetCode
    {
      [global::ProtoBuf.ProtoEnum(Name=@"enRetCode_OK", Value=0)]
      enRetCode_OK = 0,

      [global::ProtoBuf.ProtoEnum(Name=@"enRetCode_Fail", Value=1)]
      enRetCode_Fail = 1,

      [global::ProtoBuf.ProtoEnum(Name=@"enRetCode_FailBinded", Value=2)]
      enRetCode_FailBinded = 2,

      [global::ProtoBuf.ProtoEnum(Name=@"enRetCode_FailErrorCode", Value=3)]
      enRetCode_FailErrorCode = 3,

      [global::ProtoBuf.ProtoEnum(Name=@"enRetCode_FailLevelLimit", Value=4)]
      enRetCode_FailLevelLimit = 4
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// 10766 CMD_REQ_LOOK_FRIEND: another player's details; the reply is ResLookFriend.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqLookFriend")]
  public partial class ReqLookFriend : global::ProtoBuf.IExtensible
  {
    public ReqLookFriend() {}

    private ulong _uidFriend;
    /// <summary>
    /// Same ulong id type as FriendInfo.uidFriend, so a row's id can be placed here as is.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"uidFriend", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong uidFriend
    {
      get { return _uidFriend; }
      set { _uidFriend = value; }
    }

    /// <summary>
    /// Keeps fields this class does not declare, so they survive a read followed by a write.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
