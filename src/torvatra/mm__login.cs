/*
 * Protobuf-net data contracts for a login reply: ResLogin carries a result code, error text, a
 * user ID, a gateway host and port, and a repeated list of ServerInfo entries. ServerInfo values
 * travel nested inside ResLogin under tag 8. Each class keeps an extension object so that fields
 * with tags it does not know survive a read and a later write. Warning 1591, which flags public
 * members without XML docs, is turned off for the file and restored at its end.
 */
#pragma warning disable 1591

namespace torvatra {
  /// <summary>
  /// All five members are marked IsRequired, so each one is written even when it holds 0 or null.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ServerInfo")]
  public class ServerInfo : global::ProtoBuf.IExtensible {
    /// <summary>
    /// The int fields use TwosComplement, which is plain varint encoding. For example, 300 takes
    /// two bytes, while any negative number, such as -1, takes ten.
    /// </summary>
    private int _serverID;

    private int _playerNum;

    private string _strServerName;

    private int _bNewServer;

    private int _iShowOrder;

    private global::ProtoBuf.IExtension extensionObject;

    public ServerInfo() {
    }

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"serverID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int serverID {
      get { return _serverID; }
      set { _serverID = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"playerNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int playerNum {
      get { return _playerNum; }
      set { _playerNum = value; }
    }

    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"strServerName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string strServerName {
      get { return _strServerName; }
      set { _strServerName = value; }
    }

    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"bNewServer", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int bNewServer {
      get { return _bNewServer; }
      set { _bNewServer = value; }
    }

    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name = @"iShowOrder", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int iShowOrder {
      get { return _iShowOrder; }
      set { _iShowOrder = value; }
    }

    /// <summary>
    /// The library creates the store lazily. With createIfMissing false it returns whatever is
    /// already held, which is null until unknown fields have been read or an extension has been
    /// added.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ResLogin")]
  public class ResLogin : global::ProtoBuf.IExtensible {
    [global::ProtoBuf.ProtoContract(Name=@"enLoginRet")]
    public enum enLoginRet {
      [global::ProtoBuf.ProtoEnum(Name=@"OK", Value=0)]
      OK = 0,
      [global::ProtoBuf.ProtoEnum(Name=@"NoExitUserName", Value=1)]
      NoExitUserName = 1,
      [global::ProtoBuf.ProtoEnum(Name=@"ErrPwd", Value=2)]
      ErrPwd = 2,
      [global::ProtoBuf.ProtoEnum(Name=@"enLoginRet_ServerMaintain", Value=3)]
      enLoginRet_ServerMaintain = 3,
      [global::ProtoBuf.ProtoEnum(Name=@"enLoginRet_UserForbidden", Value=4)]
      enLoginRet_UserForbidden = 4
    }
  
    private ResLogin.enLoginRet _iRet;

    /// <summary>
    /// The initializer matches DefaultValue(""), so an unset error is omitted when writing and
    /// reads back as empty rather than null.
    /// </summary>
    private string _strError = string.Empty;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"strError", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string strError {
      get { return _strError; }
      set { _strError = value; }
    }

    private int _lUserID;

    private string _strNetGateIp = string.Empty;

    private int _iNetGatePort;

    /// <summary>
    /// The list is readonly and has no setter. Deserialization therefore appends each tag-8 entry
    /// to this existing list, and reading twice into the same object accumulates entries.
    /// </summary>
    private readonly global::System.Collections.Generic.List<ServerInfo> _vectServerInfo = new global::System.Collections.Generic.List<ServerInfo>();

    private global::ProtoBuf.IExtension extensionObject;

    public ResLogin() {
    }

    /// <summary>
    /// The tags, not the order of the members in source, fix the wire layout. That is why this
    /// tag-1 property can follow the tag-2 one.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"iRet", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ResLogin.enLoginRet iRet {
      get { return _iRet; }
      set { _iRet = value; }
    }

    /// <summary>
    /// Because the default is 0, a user ID of 0 is never written. The reader still sees 0 through
    /// the field's own default.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"lUserID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int lUserID {
      get { return _lUserID; }
      set { _lUserID = value; }
    }

    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"strNetGateIp", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string strNetGateIp {
      get { return _strNetGateIp; }
      set { _strNetGateIp = value; }
    }

    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"iNetGatePort", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iNetGatePort {
      get { return _iNetGatePort; }
      set { _iNetGatePort = value; }
    }

    [global::ProtoBuf.ProtoMember(8, Name = @"vectServerInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<ServerInfo> vectServerInfo {
      get { return _vectServerInfo; }
    }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
}

#pragma warning restore 1591
