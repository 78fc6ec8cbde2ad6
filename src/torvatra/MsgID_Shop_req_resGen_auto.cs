/*
 * Message contracts for refreshing a shop's list of goods for sale, serialized with protobuf-net.
 * The request names an optional NPC. The response returns a result code, an update time, the goods
 * list and two optional counters.
 */
namespace torvatra 
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqFlushShopSellGoodsList")]
  public class ReqFlushShopSellGoodsList : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Optional with default 0 via the property's attributes, so an NpcID of 0 is not written and
    /// an absent tag 2 decodes as 0.
    /// </summary>
    private int _NpcID = default(int);

    private global::ProtoBuf.IExtension extensionObject;

    public ReqFlushShopSellGoodsList() {}

    [global::System.ComponentModel.DefaultValue(default(int))]
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"NpcID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int NpcID
    {
      get { return _NpcID; }
      set { _NpcID = value; }
    }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

  }


      [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ResFlushShopSellGoodsList")]
  public class ResFlushShopSellGoodsList : global::ProtoBuf.IExtensible
  {
    public ResFlushShopSellGoodsList() {}


    /// <summary>
    /// Declared first but numbered 3. protobuf-net writes fields in tag order (1, 2, 3, 4, 5), so
    /// declaration order does not affect the bytes. The list is getter-only: decoded items are
    /// appended, and an absent field leaves it empty.
    /// </summary>
    private readonly global::System.Collections.Generic.List<ShopSellGoodsInfo> _SellGoodsList = new global::System.Collections.Generic.List<ShopSellGoodsInfo>();
    [global::ProtoBuf.ProtoMember(3, Name=@"SellGoodsList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<ShopSellGoodsInfo> SellGoodsList
    {
      get { return _SellGoodsList; }
    }

    /// <summary>
    /// An unsigned varint, so it needs no TwosComplement sign handling.
    /// </summary>
    private uint _LastUpdateTime;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"LastUpdateTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint LastUpdateTime
    {
      get { return _LastUpdateTime; }
      set { _LastUpdateTime = value; }
    }
    private enRetCode _iRet;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"iRet", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public enRetCode iRet
    {
      get { return _iRet; }
      set { _iRet = value; }
    }
    /// <summary>
    /// Optional with default 0, so a count of 0 is omitted and an absent tag 4 decodes as 0.
    /// </summary>
    private int _todayUpdateCount = default(int);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"todayUpdateCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int todayUpdateCount
    {
      get { return _todayUpdateCount; }
      set { _todayUpdateCount = value; }
    }
    private int _NpcID = default(int);
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"NpcID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int NpcID
    {
      get { return _NpcID; }
      set { _NpcID = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

      /// <summary>
      /// No member has the value 2, so a decoded 2 has no name in this enum.
      /// </summary>
      [global::ProtoBuf.ProtoContract(Name=@"enRetCode")]
    public enum enRetCode
    {
            
      [global::ProtoBuf.ProtoEnum(Name=@"enRetCode_OK", Value=0)]
      enRetCode_OK = 0,
            
      [global::ProtoBuf.ProtoEnum(Name=@"enRetCode_Fail", Value=1)]
      enRetCode_Fail = 1,
            
      [global::ProtoBuf.ProtoEnum(Name=@"enRetCode_NoGold", Value=3)]
      enRetCode_NoGold = 3
    }
  
  }
}
