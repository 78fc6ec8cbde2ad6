/*
 * Defines the messages for a player's own auction listings. ReqGetMyAuctionGoodsList is answered
 * by ResGetMyAuctionGoodsList, a list of AuctionGoodsInfo. ReqAddAuctionGoods puts part of a bag
 * object up for sale, and ResAddAuctionGoods returns the new listing. Its uint id is what
 * ReqChangeAuctionGoods names to set a new number and price, answered by ResChangeAuctionGoods. A
 * bag object is addressed by a ulong but a listing by a uint, so the two ids are not
 * interchangeable.
 */
namespace torvatra
{
  /// <summary>
  /// One auction listing: id is the listing's id, goodsID the item template, time the seconds left,
  /// name the seller.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"AuctionGoodsInfo")]
  public partial class AuctionGoodsInfo : global::ProtoBuf.IExtensible
  {
    public AuctionGoodsInfo() {}

    /// <summary>
    /// The listing's own uint id, separate from the ulong uidGoods that named the bag object when
    /// it was added. Change requests refer to this id.
    /// </summary>
    private uint _id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint id
    {
      get { return _id; }
      set { _id = value; }
    }

    /// <summary>
    /// Signed, whereas ClientAwardInfo.param1 carries a template id as uint, so passing a value
    /// between the two needs an explicit cast.
    /// </summary>
    private int _goodsID;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"goodsID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int goodsID
    {
      get { return _goodsID; }
      set { _goodsID = value; }
    }

    /// <summary>
    /// Signed varint under TwosComplement, so any negative value would take ten bytes on the wire.
    /// </summary>
    private int _number;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"number", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int number
    {
      get { return _number; }
      set { _number = value; }
    }

    /// <summary>
    /// Required, so 0 is still written. It has the same signed varint encoding as number.
    /// </summary>
    private int _price;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"price", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int price
    {
      get { return _price; }
      set { _price = value; }
    }

    /// <summary>
    /// A remaining duration, not a timestamp. To show an end time, add it to the local clock at
    /// receipt: 3600 received means one hour after the message arrived.
    /// </summary>
    private uint _time;
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint time
    {
      get { return _time; }
      set { _time = value; }
    }

    /// <summary>
    /// Required, so an empty name is still written. It starts empty rather than null.
    /// </summary>
    private string _name = "";
    [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string name
    {
      get { return _name; }
      set { _name = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// 11520 CMD_REQ_GET_MYAUCTIONGOODS.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqGetMyAuctionGoodsList")]
  public partial class ReqGetMyAuctionGoodsList : global::ProtoBuf.IExtensible
  {
    public ReqGetMyAuctionGoodsList() {}

    /// <summary>
    /// Required, so a fresh instance sends 0 unless this is set.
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
  /// 11521.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ResGetMyAuctionGoodsList")]
  public partial class ResGetMyAuctionGoodsList : global::ProtoBuf.IExtensible
  {
    public ResGetMyAuctionGoodsList() {}

    /// <summary>
    /// Only field number 1 matters on the wire. The capitalised property name has no effect on
    /// encoding. Decoding appends to this read-only list.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::torvatra.AuctionGoodsInfo> _AuctionGoodsList = new global::System.Collections.Generic.List<global::torvatra.AuctionGoodsInfo>();
    [global::ProtoBuf.ProtoMember(1, Name=@"AuctionGoodsList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::torvatra.AuctionGoodsInfo> AuctionGoodsList
    {
      get { return _AuctionGoodsList; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// 11522 CMD_REQ_ADD_AUCTIONGOODS: list number of the bag object uidGoods at price.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqAddAuctionGoods")]
  public partial class ReqAddAuctionGoods : global::ProtoBuf.IExtensible
  {
    public ReqAddAuctionGoods() {}

    /// <summary>
    /// The 64-bit id of the bag object being listed. The reply identifies the result by a separate
    /// uint listing id.
    /// </summary>
    private ulong _uidGoods;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"uidGoods", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong uidGoods
    {
      get { return _uidGoods; }
      set { _uidGoods = value; }
    }

    /// <summary>
    /// With number 4, four units of that object go into the listing. The value is signed, so the
    /// contract itself does not rule out zero or negative counts.
    /// </summary>
    private int _number;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"number", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int number
    {
      get { return _number; }
      set { _number = value; }
    }

    /// <summary>
    /// Same int type as AuctionGoodsInfo.price, so copying between them needs no cast.
    /// </summary>
    private int _price;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"price", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int price
    {
      get { return _price; }
      set { _price = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// 11523: GoodsInfo is the new listing.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ResAddAuctionGoods")]
  public partial class ResAddAuctionGoods : global::ProtoBuf.IExtensible
  {
    public ResAddAuctionGoods() {}

    /// <summary>
    /// Here 0 is named enRetCode_Succeed, unlike enRetCode_OK in the activity replies, though both
    /// are 0.
    /// </summary>
    private global::torvatra.ResAddAuctionGoods.enRetCode _iRet;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"iRet", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::torvatra.ResAddAuctionGoods.enRetCode iRet
    {
      get { return _iRet; }
      set { _iRet = value; }
    }

    /// <summary>
    /// Optional and null by default. DefaultValue(null) means nothing is written while it is null,
    /// and a reply without field 2 leaves it null, so check it before use.
    /// </summary>
    private global::torvatra.AuctionGoodsInfo _GoodsInfo = null;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"GoodsInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public global::torvatra.AuctionGoodsInfo GoodsInfo
    {
      get { return _GoodsInfo; }
      set { _GoodsInfo = value; }
    }

    /// <summary>
    /// Four outcomes. A switch over iRet that only tests enRetCode_Succeed treats codes 1 to 3
    /// alike.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"enRetCode")]
    public enum enRetCode
    {
      [global::ProtoBuf.ProtoEnum(Name=@"enRetCode_Succeed", Value=0)]
      enRetCode_Succeed = 0,

      [global::ProtoBuf.ProtoEnum(Name=@"enRetCode_Fail", Value=1)]
      enRetCode_Fail = 1,

      [global::ProtoBuf.ProtoEnum(Name=@"enRetCode_NotGoods", Value=2)]
      enRetCode_NotGoods = 2,

      [global::ProtoBuf.ProtoEnum(Name=@"enRetCode_NumLimit", Value=3)]
      enRetCode_NumLimit = 3
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// 11524 CMD_REQ_CHANGE_AUCTIONGOODS: new number and price for listing id.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqChangeAuctionGoods")]
  public partial class ReqChangeAuctionGoods : global::ProtoBuf.IExtensible
  {
    public ReqChangeAuctionGoods() {}

    /// <summary>
    /// The uint id from AuctionGoodsInfo.id, not the ulong uidGoods used when adding.
    /// </summary>
    private uint _id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint id
    {
      get { return _id; }
      set { _id = value; }
    }

    /// <summary>
    /// Required. Leaving it unset sends 0, so to keep the current count, send its current value.
    /// </summary>
    private int _number;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"number", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int number
    {
      get { return _number; }
      set { _number = value; }
    }

    /// <summary>
    /// Required like number. An unchanged price must be sent with its current value, or it goes out
    /// as 0.
    /// </summary>
    private int _price;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"price", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int price
    {
      get { return _price; }
      set { _price = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// 11525: the listing's id with its new number and price.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ResChangeAuctionGoods")]
  public partial class ResChangeAuctionGoods : global::ProtoBuf.IExtensible
  {
    public ResChangeAuctionGoods() {}

    private global::torvatra.ResChangeAuctionGoods.enRetCode _iRet;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"iRet", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::torvatra.ResChangeAuctionGoods.enRetCode iRet
    {
      get { return _iRet; }
      set { _iRet = value; }
    }

    /// <summary>
    /// Echoes the listing id, so the reply can be matched to an entry of AuctionGoodsList.
    /// </summary>
    private uint _id;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint id
    {
      get { return _id; }
      set { _id = value; }
    }

    /// <summary>
    /// Required, so it is written in every reply whatever iRet says, as 0 when the sender left it
    /// unset.
    /// </summary>
    private int _number;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"number", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int number
    {
      get { return _number; }
      set { _number = value; }
    }

    private int _price;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"price", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int price
    {
      get { return _price; }
      set { _price = value; }
    }

    /// <summary>
    /// Codes 2 to 4 are distinct failures. Code 4 appears only in this reply, and
    /// ResAddAuctionGoods uses 3 for a different name.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"enRetCode")]
    public enum enRetCode
    {
      [global::ProtoBuf.ProtoEnum(Name=@"enRetCode_Succeed", Value=0)]
      enRetCode_Succeed = 0,

      [global::ProtoBuf.ProtoEnum(Name=@"enRetCode_Fail", Value=1)]
      enRetCode_Fail = 1,

      [global::ProtoBuf.ProtoEnum(Name=@"enRetCode_NotGoods", Value=2)]
      enRetCode_NotGoods = 2,

      [global::ProtoBuf.ProtoEnum(Name=@"enRetCode_NotNumber", Value=3)]
      enRetCode_NotNumber = 3,

      [global::ProtoBuf.ProtoEnum(Name=@"enRetCode_NotPacketSpace", Value=4)]
      enRetCode_NotPacketSpace = 4
    }

    /// <summary>
    /// Preserves undeclared fields across a read and a later write, as in every message here.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
