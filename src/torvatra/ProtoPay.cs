/*
 * Defines the protobuf-net messages for the payment screen: a request for the pay and VIP tables,
 * the response that carries both as lists, and a request to buy one row along with its result.
 * PayDataInfo rows are what a purchase points at through payPoint. UpVipData rows pair a level id
 * with a paid-total threshold. All numeric fields are required varints, so zero values still
 * appear on the wire, and the classes only hold data without checking it.
 */
namespace torvatra
{
  /// <summary>
  /// One row of the pay table: money is in cents, diamond what it buys and giveDiamond the bonus.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PayDataInfo")]
  public partial class PayDataInfo : global::ProtoBuf.IExtensible
  {
    public PayDataInfo() {}

    /// <summary>
    /// payPoint in ReqPayItem refers to this id; nothing here checks that ids are unique within
    /// payDataList.
    /// </summary>
    private uint _id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint id
    {
      get { return _id; }
      set { _id = value; }
    }

    /// <summary>
    /// Being a uint, money cannot be negative. In cents, a value of 600 stands for 6.00.
    /// </summary>
    private uint _money;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"money", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint money
    {
      get { return _money; }
      set { _money = value; }
    }

    private uint _diamond;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"diamond", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint diamond
    {
      get { return _diamond; }
      set { _diamond = value; }
    }

    /// <summary>
    /// diamond and giveDiamond travel as two separate fields, and this class computes no total from
    /// them.
    /// </summary>
    private uint _giveDiamond;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"giveDiamond", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint giveDiamond
    {
      get { return _giveDiamond; }
      set { _giveDiamond = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// One VIP level: hasMoney is the paid total at which level id starts.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"UpVipData")]
  public partial class UpVipData : global::ProtoBuf.IExtensible
  {
    public UpVipData() {}

    /// <summary>
    /// Level id under tag 1, separate from the tag-1 id of PayDataInfo; the two id spaces are not
    /// linked by any code here.
    /// </summary>
    private uint _id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint id
    {
      get { return _id; }
      set { _id = value; }
    }

    /// <summary>
    /// hasMoney is a uint threshold. Nothing here sorts the levels, so a lookup by paid total
    /// cannot rely on list order.
    /// </summary>
    private uint _hasMoney;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"hasMoney", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint hasMoney
    {
      get { return _hasMoney; }
      set { _hasMoney = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// 28672 CMD_REQ_GET_PAY_MAININFO.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqGetPayMainInfo")]
  public partial class ReqGetPayMainInfo : global::ProtoBuf.IExtensible
  {
    public ReqGetPayMainInfo() {}

    /// <summary>
    /// Required, so a uidActor of 0 is still written.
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
  /// 28673: the pay and VIP tables.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ResGetPayMainInfo")]
  public partial class ResGetPayMainInfo : global::ProtoBuf.IExtensible
  {
    public ResGetPayMainInfo() {}

    /// <summary>
    /// Two independent repeated fields under tags 1 and 2. Each row is a nested message written
    /// once per element, and either list may be empty.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::torvatra.PayDataInfo> _payDataList = new global::System.Collections.Generic.List<global::torvatra.PayDataInfo>();
    [global::ProtoBuf.ProtoMember(1, Name=@"payDataList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::torvatra.PayDataInfo> payDataList
    {
      get { return _payDataList; }
    }

    private readonly global::System.Collections.Generic.List<global::torvatra.UpVipData> _vipData = new global::System.Collections.Generic.List<global::torvatra.UpVipData>();
    [global::ProtoBuf.ProtoMember(2, Name=@"vipData", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::torvatra.UpVipData> vipData
    {
      get { return _vipData; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// 28674 CMD_REQ_PAY: payPoint is a PayDataInfo id.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqPayItem")]
  public partial class ReqPayItem : global::ProtoBuf.IExtensible
  {
    public ReqPayItem() {}

    /// <summary>
    /// payPoint takes tag 1 and uidActor tag 2 here, the reverse of ReqGetPayMainInfo, where
    /// uidActor is tag 1.
    /// </summary>
    private uint _payPoint;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"payPoint", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint payPoint
    {
      get { return _payPoint; }
      set { _payPoint = value; }
    }

    private ulong _uidActor;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"uidActor", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong uidActor
    {
      get { return _uidActor; }
      set { _uidActor = value; }
    }

    /// <summary>
    /// payType is a signed int that no enum in this file limits; a negative value would take ten
    /// varint bytes.
    /// </summary>
    private int _payType;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"payType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int payType
    {
      get { return _payType; }
      set { _payType = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// 28675.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ResPayItem")]
  public partial class ResPayItem : global::ProtoBuf.IExtensible
  {
    public ResPayItem() {}

    /// <summary>
    /// Only the outcome comes back; this message carries no diamond, money or VIP values.
    /// </summary>
    private global::torvatra.ResPayItem.enRetCode _iRet;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"iRet", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::torvatra.ResPayItem.enRetCode iRet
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
      enRetCode_Fail = 1
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
