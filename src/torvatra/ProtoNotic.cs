/*
 * Defines the protobuf-net messages for scrolling notices: the single-notice record, a list
 * request and response, and a push that carries one notice. The response and the push both reuse
 * NoticInfo as a nested message. The response returns any number of them, and the push holds at
 * most one, which may be absent. As in the other message files, tags fix the wire layout, and an
 * extension object keeps unknown fields.
 */
namespace torvatra
{
  /// <summary>
  /// One scrolling notice.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"NoticInfo")]
  public partial class NoticInfo : global::ProtoBuf.IExtensible
  {
    public NoticInfo() {}

    /// <summary>
    /// Required and defaulting to empty, so a NoticInfo always writes its tag-1 string, even a
    /// zero-length one as 0A 00.
    /// </summary>
    private string _context = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"context", DataFormat = global::ProtoBuf.DataFormat.Default)]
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
  /// 11776 CMD_REQ_GET_NOTICLIST.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqGetNoticList")]
  public partial class ReqGetNoticList : global::ProtoBuf.IExtensible
  {
    public ReqGetNoticList() {}

    /// <summary>
    /// The actor id is an unsigned 64-bit varint under tag 1, and it is required, so 0 is still
    /// sent.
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
  /// 11777.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ResGetNoticList")]
  public partial class ResGetNoticList : global::ProtoBuf.IExtensible
  {
    public ResGetNoticList() {}

    /// <summary>
    /// Each notice is written as a nested length-delimited message under tag 1, one entry per
    /// element. An empty list gives an empty message body. Decoding into an existing instance
    /// appends to the list.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::torvatra.NoticInfo> _NoticList = new global::System.Collections.Generic.List<global::torvatra.NoticInfo>();
    [global::ProtoBuf.ProtoMember(1, Name=@"NoticList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::torvatra.NoticInfo> NoticList
    {
      get { return _NoticList; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// 11778 CMD_PSH_ADD_NOTIC: a notice pushed by the server.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PshAddNotic")]
  public partial class PshAddNotic : global::ProtoBuf.IExtensible
  {
    public PshAddNotic() {}

    /// <summary>
    /// Optional and null by default: a null info is not written, and a push that arrives without
    /// tag 1 leaves info null, so a handler needs a null check before reading context.
    /// </summary>
    private global::torvatra.NoticInfo _info = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public global::torvatra.NoticInfo info
    {
      get { return _info; }
      set { _info = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
