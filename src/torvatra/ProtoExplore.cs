/*
 * Message classes for the chest-opening exchange, serialized with protobuf-net. ReqGetExploreList
 * fetches per-chest state and ResGetExploreList returns it as a list. ReqGetOpenExplore opens one
 * chest type a given number of times, and ExploreList carries a single goodsID. On the wire, the
 * peer sees only the ProtoMember numbers and the ProtoContract names, so C# property names can
 * change but those values cannot. Every class also keeps an extension store, so fields it does not
 * declare survive a read followed by a write.
 */
namespace torvatra
{
  /// <summary>
  /// One item an opening gave.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ExploreList")]
  public partial class ExploreList : global::ProtoBuf.IExtensible
  {
    public ExploreList() {}

    private int _goodsID;
    /// <summary>
    /// Field 1 is written even when it holds 0, because IsRequired is set. TwosComplement means a
    /// plain varint, so any negative id would take ten bytes on the wire.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"goodsID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int goodsID
    {
      get { return _goodsID; }
      set { _goodsID = value; }
    }

    /// <summary>
    /// Holds fields whose numbers this class does not declare. GetExtensionObject creates the store
    /// only when createIfMissing is true, so with false it can return null.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// 32769 CMD_REQ_GET_EXPLORELIST. It carries nothing; the server knows the actor from the
  /// connection.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqGetExploreList")]
  public partial class ReqGetExploreList : global::ProtoBuf.IExtensible
  {
    public ReqGetExploreList() {}

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// 32770: one DB_ExploreInfo per chest type.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ResGetExploreList")]
  public partial class ResGetExploreList : global::ProtoBuf.IExtensible
  {
    public ResGetExploreList() {}

    /// <summary>
    /// The list is readonly and created here, so it is never null. An empty reply leaves zero
    /// entries, and because there is no setter, deserialization adds entries into this same
    /// instance.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::torvatra.DB_ExploreInfo> _exploreInfo = new global::System.Collections.Generic.List<global::torvatra.DB_ExploreInfo>();
    [global::ProtoBuf.ProtoMember(1, Name=@"exploreInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::torvatra.DB_ExploreInfo> exploreInfo
    {
      get { return _exploreInfo; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// 32771 CMD_REQ_EXPLORE_OPEN: open a chest openCount times (1 or 10); the reply is
  /// ResGetOpenExplore.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqGetOpenExplore")]
  public partial class ReqGetOpenExplore : global::ProtoBuf.IExtensible
  {
    public ReqGetOpenExplore() {}

    private global::torvatra.enExploreType _exploreType;
    /// <summary>
    /// The enum goes on the wire as its numeric value in field 1, so the enum's numbers must match
    /// the peer's.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"exploreType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::torvatra.enExploreType exploreType
    {
      get { return _exploreType; }
      set { _exploreType = value; }
    }

    private int _openCount;
    /// <summary>
    /// The setter accepts any int, so the count rule in the summary is not checked here; any value,
    /// 0 or negative included, is sent as set.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"openCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int openCount
    {
      get { return _openCount; }
      set { _openCount = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
