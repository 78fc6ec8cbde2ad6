/*
 * Message contracts for buying goods from a shop, serialized with protobuf-net. The request names
 * the goods, the count and the price, plus an optional NPC and an optional recipient id. The
 * response returns a result code with the goods, count, price and recipient, under different tag
 * numbers.
 */
namespace torvatra 
{
    /// <summary>
    /// Tags 2 to 4 are required and always written; tags 5 and 6 are optional and dropped when they
    /// are 0.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqShopBuyGoods")]
  public class ReqShopBuyGoods : global::ProtoBuf.IExtensible
  {
    public ReqShopBuyGoods() {}


    private int _GoodsID;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"GoodsID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int GoodsID
    {
      get { return _GoodsID; }
      set { _GoodsID = value; }
    }

    /// <summary>
    /// Required, so a Number of 0 is still sent. Negatives go on the wire as ten-byte varints.
    /// </summary>
    private int _Number;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"Number", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Number
    {
      get { return _Number; }
      set { _Number = value; }
    }

    /// <summary>
    /// Sent by the client alongside the goods id. The receiver reads whatever integer arrives here.
    /// </summary>
    private int _Price;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"Price", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Price
    {
      get { return _Price; }
      set { _Price = value; }
    }

    /// <summary>
    /// Optional with default 0: an NpcID of 0 is not written, and a request without tag 5 decodes
    /// as 0, so the two cannot be told apart.
    /// </summary>
    private int _NpcID = default(int);
    [global::System.ComponentModel.DefaultValue(default(int))]
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"NpcID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int NpcID
    {
      get { return _NpcID; }
      set { _NpcID = value; }
    }

    /// <summary>
    /// Optional with default 0, like NpcID. A uidDonee of 0 is never put on the wire.
    /// </summary>
    private ulong _uidDonee = default(ulong);
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"uidDonee", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong uidDonee
    {
      get { return _uidDonee; }
      set { _uidDonee = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

  }


      /// <summary>
      /// Tag numbers differ from the request: GoodsID is 3 here but 2 in ReqShopBuyGoods, and tag 2
      /// is not declared. Request bytes therefore do not decode into matching response fields.
      /// </summary>
      [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ResShopBuyGoods")]
  public class ResShopBuyGoods : global::ProtoBuf.IExtensible
  {
    public ResShopBuyGoods() {}

    private enRetCode _iRet;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"iRet", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public enRetCode iRet
    {
      get { return _iRet; }
      set { _iRet = value; }
    }
    private int _GoodsID;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"GoodsID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int GoodsID
    {
      get { return _GoodsID; }
      set { _GoodsID = value; }
    }
    private int _Number;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"Number", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Number
    {
      get { return _Number; }
      set { _Number = value; }
    }
    private int _Price;
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"Price", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Price
    {
      get { return _Price; }
      set { _Price = value; }
    }
    /// <summary>
    /// Same tag 6 and zero-means-absent rule as in the request.
    /// </summary>
    private ulong _uidDonee = default(ulong);
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"uidDonee", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong uidDonee
    {
      get { return _uidDonee; }
      set { _uidDonee = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

      /// <summary>
      /// Values 0 to 6 are all named; anything else decoded here has no name in this enum.
      /// </summary>
      [global::ProtoBuf.ProtoContract(Name=@"enRetCode")]
    public enum enRetCode
    {
            
      [global::ProtoBuf.ProtoEnum(Name=@"enRetCode_OK", Value=0)]
      enRetCode_OK = 0,
            
      [global::ProtoBuf.ProtoEnum(Name=@"enRetCode_Fail", Value=1)]
      enRetCode_Fail = 1,
            
      [global::ProtoBuf.ProtoEnum(Name=@"enRetCode_NoGoods", Value=2)]
      enRetCode_NoGoods = 2,
            
      [global::ProtoBuf.ProtoEnum(Name=@"enRetCode_NoGold", Value=3)]
      enRetCode_NoGold = 3,
            
      [global::ProtoBuf.ProtoEnum(Name=@"enRetCode_NoPacketSpace", Value=4)]
      enRetCode_NoPacketSpace = 4,
            
      [global::ProtoBuf.ProtoEnum(Name=@"enRetCode_SoldOut", Value=5)]
      enRetCode_SoldOut = 5,
            
      [global::ProtoBuf.ProtoEnum(Name=@"enRetCode_ErrConfig", Value=6)]
      enRetCode_ErrConfig = 6
    }
  
  }
}
