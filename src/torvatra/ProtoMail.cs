/*
 * Defines the protobuf-net message classes for the mail commands: listing a page, reading one
 * mail, sending, deleting and taking attachments, each as a request class paired with a response
 * class. Every class is a plain data holder. Its members are known on the wire only by their
 * ProtoMember tag numbers, so the tags, not the property names, must stay the same on client and
 * server. Responses carry their own nested enRetCode, and list fields are getter-only lists that
 * the serializer fills in place. Each class keeps an extension object, so fields read from the
 * wire that match no tag are retained and written back out.
 */
namespace torvatra
{
  /// <summary>
  /// 11010 CMD_REQ_GET_MAILLIST: one page of mails.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqGetMail")]
  public partial class ReqGetMail : global::ProtoBuf.IExtensible
  {
    public ReqGetMail() {}

    /// <summary>
    /// Offset is required, so it is written even at its default of zero: Offset 0 encodes as the
    /// two bytes 08 00 (key for tag 1 as a varint, then value 0).
    /// </summary>
    private int _Offset;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"Offset", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Offset
    {
      get { return _Offset; }
      set { _Offset = value; }
    }

    /// <summary>
    /// Count uses tag 2, so Count 10 encodes as 10 0A. Under TwosComplement a negative value takes
    /// the full ten varint bytes, and nothing in this class rejects one.
    /// </summary>
    private int _Count;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"Count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Count
    {
      get { return _Count; }
      set { _Count = value; }
    }

    /// <summary>
    /// Holds fields read from the wire that match no tag in this class. It stays null until
    /// protobuf-net asks for it with createIfMissing true.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Implemented explicitly, so it is reachable only through an IExtensible reference.
    /// Extensible.GetExtensionObject creates the backing object on demand and stores it through the
    /// ref parameter.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// 11011.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ResGetMail")]
  public partial class ResGetMail : global::ProtoBuf.IExtensible
  {
    public ResGetMail() {}

    /// <summary>
    /// AllCount and EmailList are independent fields. Nothing in this class ties AllCount to
    /// EmailList.Count, so neither can be inferred from the other.
    /// </summary>
    private int _AllCount;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"AllCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int AllCount
    {
      get { return _AllCount; }
      set { _AllCount = value; }
    }

    /// <summary>
    /// Getter-only list: the serializer adds each decoded EmailInfo to this instance, one tag-2
    /// entry per element, and an empty list writes nothing. Deserializing into an instance that
    /// already holds items appends to them instead of replacing them.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::torvatra.EmailInfo> _EmailList = new global::System.Collections.Generic.List<global::torvatra.EmailInfo>();
    [global::ProtoBuf.ProtoMember(2, Name=@"EmailList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::torvatra.EmailInfo> EmailList
    {
      get { return _EmailList; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// 11012 CMD_REQ_READ_MAIL.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqReadMail")]
  public partial class ReqReadMail : global::ProtoBuf.IExtensible
  {
    public ReqReadMail() {}

    /// <summary>
    /// Required uint under tag 1, so a MailID of 0 is still sent as 08 00. Being unsigned, it never
    /// takes the ten-byte negative form.
    /// </summary>
    private uint _MailID;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"MailID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint MailID
    {
      get { return _MailID; }
      set { _MailID = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// 11013.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ResReadMail")]
  public partial class ResReadMail : global::ProtoBuf.IExtensible
  {
    public ResReadMail() {}

    /// <summary>
    /// Required, so enRetCode_OK (0) is still written as 08 00. This response has no other field,
    /// so iRet is all the caller learns.
    /// </summary>
    private global::torvatra.ResReadMail.enRetCode _iRet;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"iRet", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::torvatra.ResReadMail.enRetCode iRet
    {
      get { return _iRet; }
      set { _iRet = value; }
    }

    /// <summary>
    /// Nested per response class: this enRetCode and those of the other responses are distinct C#
    /// types with overlapping numbers, so a value cannot move between them without a cast.
    /// </summary>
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
  /// 11016 CMD_REQ_WRITE_MAIL.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqSendMail")]
  public partial class ReqSendMail : global::ProtoBuf.IExtensible
  {
    public ReqSendMail() {}

    /// <summary>
    /// Receiver and ReceiverName are separate required fields, and nothing here checks that they
    /// refer to the same actor. Both go on the wire with every send.
    /// </summary>
    private ulong _Receiver;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"Receiver", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong Receiver
    {
      get { return _Receiver; }
      set { _Receiver = value; }
    }

    /// <summary>
    /// The string fields start as the empty string, so a freshly built request writes each of them
    /// as a zero-length entry instead of leaving it out.
    /// </summary>
    private string _ReceiverName = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"ReceiverName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string ReceiverName
    {
      get { return _ReceiverName; }
      set { _ReceiverName = value; }
    }

    private string _Title = "";
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"Title", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string Title
    {
      get { return _Title; }
      set { _Title = value; }
    }

    /// <summary>
    /// Strings go out as length-prefixed UTF-8, so the byte length of Context, not its character
    /// count, sets the size of the entry.
    /// </summary>
    private string _Context = "";
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"Context", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string Context
    {
      get { return _Context; }
      set { _Context = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// 11017.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ResSendMail")]
  public partial class ResSendMail : global::ProtoBuf.IExtensible
  {
    public ResSendMail() {}

    /// <summary>
    /// A caller branching on iRet needs a case for enRetCode_ErrNoActor as well as OK and Fail.
    /// </summary>
    private global::torvatra.ResSendMail.enRetCode _iRet;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"iRet", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::torvatra.ResSendMail.enRetCode iRet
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

      /// <summary>
      /// Value 2 has a different meaning in each response's enRetCode (ErrNoSpace in
      /// ResTakeAttachment), so a code is only meaningful together with its message type.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"enRetCode_ErrNoActor", Value=2)]
      enRetCode_ErrNoActor = 2
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// 11018 CMD_REQ_DELTE_MAIL: every mail id in the list is deleted.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqDeleteMail")]
  public partial class ReqDeleteMail : global::ProtoBuf.IExtensible
  {
    public ReqDeleteMail() {}

    /// <summary>
    /// Not packed: each id is written as its own tag-1 entry, so ids 5, 7 and 300 encode as 08 05
    /// 08 07 08 AC 02. Duplicates are kept as given, and an empty list sends no MailID at all.
    /// </summary>
    private readonly global::System.Collections.Generic.List<uint> _MailID = new global::System.Collections.Generic.List<uint>();
    [global::ProtoBuf.ProtoMember(1, Name=@"MailID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<uint> MailID
    {
      get { return _MailID; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// 11019: MailID lists the mails that were deleted.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ResDeleteMail")]
  public partial class ResDeleteMail : global::ProtoBuf.IExtensible
  {
    public ResDeleteMail() {}

    private global::torvatra.ResDeleteMail.enRetCode _iRet;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"iRet", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::torvatra.ResDeleteMail.enRetCode iRet
    {
      get { return _iRet; }
      set { _iRet = value; }
    }

    /// <summary>
    /// Tag 2 here because iRet holds tag 1. This list is filled separately from the request's list,
    /// and nothing in the class ties the two together.
    /// </summary>
    private readonly global::System.Collections.Generic.List<uint> _MailID = new global::System.Collections.Generic.List<uint>();
    [global::ProtoBuf.ProtoMember(2, Name=@"MailID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<uint> MailID
    {
      get { return _MailID; }
    }

    [global::ProtoBuf.ProtoContract(Name=@"enRetCode")]
    public enum enRetCode
    {
      [global::ProtoBuf.ProtoEnum(Name=@"enRetCode_OK", Value=0)]
      enRetCode_OK = 0,

      [global::ProtoBuf.ProtoEnum(Name=@"enRetCode_Fail", Value=1)]
      enRetCode_Fail = 1
    }

    /// <summary>
    /// Same lazily created extension holder as in the other classes; unknown tags, including any
    /// stray tag 3 and above, end up here.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// 11014 CMD_REQ_TAKE_ATTACHMEN: take the attachments of the listed mails.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqTakeAttachment")]
  public partial class ReqTakeAttachment : global::ProtoBuf.IExtensible
  {
    public ReqTakeAttachment() {}

    /// <summary>
    /// Same layout as ReqDeleteMail.MailID: one tag-1 varint entry per id, with order and
    /// duplicates kept.
    /// </summary>
    private readonly global::System.Collections.Generic.List<uint> _MailID = new global::System.Collections.Generic.List<uint>();
    [global::ProtoBuf.ProtoMember(1, Name=@"MailID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<uint> MailID
    {
      get { return _MailID; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// 11015: MailID lists the mails whose attachments were taken.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ResTakeAttachment")]
  public partial class ResTakeAttachment : global::ProtoBuf.IExtensible
  {
    public ResTakeAttachment() {}

    private global::torvatra.ResTakeAttachment.enRetCode _iRet;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"iRet", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::torvatra.ResTakeAttachment.enRetCode iRet
    {
      get { return _iRet; }
      set { _iRet = value; }
    }

    /// <summary>
    /// The ids come back under tag 2 and are independent of the request's list; an empty list here
    /// writes nothing even when iRet is OK.
    /// </summary>
    private readonly global::System.Collections.Generic.List<uint> _MailID = new global::System.Collections.Generic.List<uint>();
    [global::ProtoBuf.ProtoMember(2, Name=@"MailID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<uint> MailID
    {
      get { return _MailID; }
    }

    [global::ProtoBuf.ProtoContract(Name=@"enRetCode")]
    public enum enRetCode
    {
      [global::ProtoBuf.ProtoEnum(Name=@"enRetCode_OK", Value=0)]
      enRetCode_OK = 0,

      [global::ProtoBuf.ProtoEnum(Name=@"enRetCode_Fail", Value=1)]
      enRetCode_Fail = 1,

      /// <summary>
      /// ErrNoSpace is the only code beyond OK and Fail in this response.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"enRetCode_ErrNoSpace", Value=2)]
      enRetCode_ErrNoSpace = 2
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
