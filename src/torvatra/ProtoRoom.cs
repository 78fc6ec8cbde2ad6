/*
 * Declares two protobuf-net message contracts for rooms: ReqCreateRoom carries FuBenLevel, map id,
 * name and an optional password for a new room, and ResQuickEnterRoom returns a result code and
 * the room entered. protobuf-net matches fields by their ProtoMember numbers and wire types, not
 * by C# names, so those numbers are what must agree with the peer.
 */
namespace torvatra
{
  /// <summary>
  /// 9478 CMD_REQ_CREATE_ROOM; the reply is ResCreateRoom. Password is sent only when the room has
  /// one.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqCreateRoom")]
  public partial class ReqCreateRoom : global::ProtoBuf.IExtensible
  {
    public ReqCreateRoom() {}

    private global::torvatra.TorvatraFuBenLevel _FuBenLevel;
    /// <summary>
    /// IsRequired = true makes protobuf-net write the field even when it holds the enum's zero
    /// value; TwosComplement writes it as a plain varint, so a negative value would take ten bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"FuBenLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::torvatra.TorvatraFuBenLevel FuBenLevel
    {
      get { return _FuBenLevel; }
      set { _FuBenLevel = value; }
    }

    private int _MapID;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"MapID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int MapID
    {
      get { return _MapID; }
      set { _MapID = value; }
    }

    /// <summary>
    /// Starts as empty rather than null, so a room name that is never set is still written, as a
    /// zero-length string.
    /// </summary>
    private string _RoomName = "";
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"RoomName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string RoomName
    {
      get { return _RoomName; }
      set { _RoomName = value; }
    }

    private string _Password = "";
    /// <summary>
    /// Optional with DefaultValue(""), so protobuf-net skips an empty password when writing, and a
    /// missing field reads back as empty.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"Password", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string Password
    {
      get { return _Password; }
      set { _Password = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// protobuf-net calls this to keep fields it does not know, and Extensible creates the holder
    /// in extensionObject only when createIfMissing is true.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// 9477 CMD_RES_QUICK_ENTER_ROOM, answering ReqQuickEnterRoom; like ResFindRoom, RoomInfo is the
  /// room joined.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ResQuickEnterRoom")]
  public partial class ResQuickEnterRoom : global::ProtoBuf.IExtensible
  {
    public ResQuickEnterRoom() {}

    /// <summary>
    /// A fresh reply defaults to enRetCode_Success, value 0, so an iRet that is never assigned is
    /// sent as success.
    /// </summary>
    private global::torvatra.ResQuickEnterRoom.enRetCode _iRet;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"iRet", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::torvatra.ResQuickEnterRoom.enRetCode iRet
    {
      get { return _iRet; }
      set { _iRet = value; }
    }

    /// <summary>
    /// Optional and null by default, so readers must check RoomInfo for null even when iRet is
    /// success, since nothing here ties the two together.
    /// </summary>
    private global::torvatra.FuBenRoomInfo _RoomInfo = null;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"RoomInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public global::torvatra.FuBenRoomInfo RoomInfo
    {
      get { return _RoomInfo; }
      set { _RoomInfo = value; }
    }

    [global::ProtoBuf.ProtoContract(Name=@"enRetCode")]
    public enum enRetCode
    {
      [global::ProtoBuf.ProtoEnum(Name=@"enRetCode_Success", Value=0)]
      enRetCode_Success = 0,

      [global::ProtoBuf.ProtoEnum(Name=@"enRetCode_Fail", Value=1)]
      enRetCode_Fail = 1,

      [global::ProtoBuf.ProtoEnum(Name=@"enRetCode_NoRoom", Value=2)]
      enRetCode_NoRoom = 2
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
