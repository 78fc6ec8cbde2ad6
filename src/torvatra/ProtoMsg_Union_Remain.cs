/*
 * Defines protobuf-net message contracts for a union: request messages a client fills and response
 * messages it reads back, covering union details, experience, notice edits, upgrades, donations,
 * duty changes, a paged member ranking and batch member changes. No class has logic; each is a set
 * of private fields behind properties, and the ProtoMember tag on each property, not its name or
 * position, is what both ends of the connection match on. Every class implements IExtensible
 * through the same one-line helper, so fields with tags it does not know are kept rather than
 * dropped. Each response nests its own enRetCode, and the numbers inside these enums differ from
 * one response to the next.
 */
namespace torvatra {            
  /// <summary>
  /// Reply carrying the caller's union summary and their own standing in it; every member except
  /// notice is IsRequired, so protobuf-net writes it even when it holds its default value, such as
  /// 0 or OK.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ResGetMyUnionInfo")]
  public class ResGetMyUnionInfo : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// A fresh instance reads as enRetCode_OK, because 0 is the default for an enum field and 0
    /// maps to OK.
    /// </summary>
    private ResGetMyUnionInfo.enRetCode _iRet;
    /// <summary>
    /// Initialised to "" so that it agrees with the DefaultValue attribute: when a message omits
    /// tag 1, the property reads "" and not null.
    /// </summary>
    private string _notice = "";
    /// <summary>
    /// No initialiser, unlike _notice, so a new instance holds null here until it is set or
    /// deserialised.
    /// </summary>
    private string _unionName;
    private uint _nowNum;
    private uint _allNum;
    private string _chairmanName;
    private ulong _honor;
    private uint _level;
    private ulong _contribution;
    private ulong _myContribution;
    private enUnionDuty _myDuty;
    private int _isCanTakeExp;
    /// <summary>
    /// Starts null and is filled in lazily by Extensible.GetExtensionObject; it holds the raw bytes
    /// of any fields whose tags this class does not declare, so they come back out when the message
    /// is written again.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    public ResGetMyUnionInfo() {}

    /// <summary>
    /// Explicit interface implementation, so it can only be called through an IExtensible reference
    /// and is not visible as a public member of the class.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      // The field is passed by ref so the helper can store a newly created extension when
      // createIfMissing is true; with false it returns whatever is there, which may be null.
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
      
    /// <summary>
    /// The tag is 11 even though this property is declared first; the tag, not the order in the
    /// source, identifies the field on the wire, so renumbering it breaks compatibility with the
    /// other side.
    /// </summary>
    [global::ProtoBuf.ProtoMember(11, IsRequired = true, Name=@"iRet", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ResGetMyUnionInfo.enRetCode iRet
    {
      get { return _iRet; }
      set { _iRet = value; }
    }
        
    /// <summary>
    /// This is the only optional member of this message; because its DefaultValue is "",
    /// protobuf-net leaves the field out entirely when notice equals "", and the reader then falls
    /// back to the initialiser.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"notice", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string notice
    {
      get { return _notice; }
      set { _notice = value; }
    }

    /// <summary>
    /// Strings use the Default data format, which means a length-prefixed UTF-8 field.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"unionName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string unionName
    {
      get { return _unionName; }
      set { _unionName = value; }
    }

    /// <summary>
    /// Unsigned counts written as plain varints; TwosComplement on a uint gives the ordinary
    /// non-zigzag encoding.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"nowNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint nowNum
    {
      get { return _nowNum; }
      set { _nowNum = value; }
    }

    /// <summary>
    /// Sent as its own required tag; nothing in this class checks that nowNum stays at or below
    /// allNum.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"allNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint allNum
    {
      get { return _allNum; }
      set { _allNum = value; }
    }

    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"chairmanName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string chairmanName
    {
      get { return _chairmanName; }
      set { _chairmanName = value; }
    }

    /// <summary>
    /// 64-bit unsigned, so it takes up to 10 varint bytes on the wire for large values.
    /// </summary>
    [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"honor", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong honor
    {
      get { return _honor; }
      set { _honor = value; }
    }

    [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint level
    {
      get { return _level; }
      set { _level = value; }
    }

    /// <summary>
    /// The union-wide total sits under tag 8 and the caller's own share under tag 9; they are
    /// separate fields and neither is derived from the other here.
    /// </summary>
    [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"contribution", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong contribution
    {
      get { return _contribution; }
      set { _contribution = value; }
    }
        
    [global::ProtoBuf.ProtoMember(9, IsRequired = true, Name=@"myContribution", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong myContribution
    {
      get { return _myContribution; }
      set { _myContribution = value; }
    }
        
    /// <summary>
    /// Uses enUnionDuty, which is declared outside this class.
    /// </summary>
    [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"myDuty", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public enUnionDuty myDuty
    {
      get { return _myDuty; }
      set { _myDuty = value; }
    }

    /// <summary>
    /// Declared as an int, not a bool, and carries the highest tag, 12; a negative value written as
    /// a TwosComplement varint takes the full 10 bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(12, IsRequired = true, Name=@"isCanTakeExp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int isCanTakeExp
    {
      get { return _isCanTakeExp; }
      set { _isCanTakeExp = value; }
    }

    /// <summary>
    /// Nested, so its numbers apply only to this response: FailNoInUnion is 6 here but 2 in
    /// ResTakeMyUnionExp, so compare only against the enum of the same message.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"enRetCode")]
    public enum enRetCode
    {
            
      /// <summary>
      /// Value 0 is also what an unset iRet field holds.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"enRetCode_OK", Value=0)]
      enRetCode_OK = 0,
            
      /// <summary>
      /// The next declared value is 5, so the numbers 2 to 4 have no member in this enum.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"enRetCode_Fail", Value=1)]
      enRetCode_Fail = 1,
      
      /// <summary>
      ///错误码
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"enRetCode_FailNoUnion", Value=5)]
      enRetCode_FailNoUnion = 5,
      
      /// <summary>
      /// 没在公会
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"enRetCode_FailNoInUnion", Value=6)]
      enRetCode_FailNoInUnion = 6
    }
  }
    
  /// <summary>
  /// Request carrying only the union id; its single member uses tag 2, and tag 1 is not used by
  /// this contract.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqTakeMyUnionExp")]
  public class ReqTakeMyUnionExp : global::ProtoBuf.IExtensible
  {
    private ulong _unionID;
    private global::ProtoBuf.IExtension extensionObject;

    public ReqTakeMyUnionExp() {}

    /// <summary>
    /// The same extension pass-through as in every other class in this namespace.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Required, so a unionID of 0 is still written as a tag-2 varint holding 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"unionID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong unionID
    {
      get { return _unionID; }
      set { _unionID = value; }
    }
  }
    
  /// <summary>
  /// ProtoContractAttribute is the full name of the same attribute written as ProtoContract
  /// elsewhere; the two forms behave the same.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"ResTakeMyUnionExp")]
  public class ResTakeMyUnionExp : global::ProtoBuf.IExtensible
  {
    private ResTakeMyUnionExp.enRetCode _iRet;
    private global::ProtoBuf.IExtension extensionObject;

    public ResTakeMyUnionExp() {}

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// This response has no payload other than its result code.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"iRet", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ResTakeMyUnionExp.enRetCode iRet
    {
      get { return _iRet; }
      set { _iRet = value; }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"enRetCode")]
    public enum enRetCode
    {
            
      [global::ProtoBuf.ProtoEnum(Name=@"enRetCode_OK", Value=0)]
      enRetCode_OK = 0,
            
      [global::ProtoBuf.ProtoEnum(Name=@"enRetCode_Fail", Value=1)]
      enRetCode_Fail = 1,
            
      /// <summary>
      /// Here the numbering is dense, 0 to 2, unlike the gapped enum in ResGetMyUnionInfo.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"enRetCode_FailNoInUnion", Value=2)]
      enRetCode_FailNoInUnion = 2
    }
  }

  /// <summary>
  /// Request that pairs a union id with replacement notice text.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqEditMyUnionNotice")]
  public class ReqEditMyUnionNotice : global::ProtoBuf.IExtensible
  {
    private ulong _unionID;
    private string _newNotice;
    private global::ProtoBuf.IExtension extensionObject;

    public ReqEditMyUnionNotice() {}

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"unionID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong unionID
    {
      get { return _unionID; }
      set { _unionID = value; }
    }

    /// <summary>
    /// Required, unlike the optional notice in ResGetMyUnionInfo, and it has no initialiser, so it
    /// starts as null.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"newNotice", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string newNotice
    {
      get { return _newNotice; }
      set { _newNotice = value; }
    }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ResEditMyUnionNotice")]
  public class ResEditMyUnionNotice : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Result-only response; a default instance reads as enRetCode_OK.
    /// </summary>
    private ResEditMyUnionNotice.enRetCode _iRet;
    private global::ProtoBuf.IExtension extensionObject;

    public ResEditMyUnionNotice() {}

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"iRet", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ResEditMyUnionNotice.enRetCode iRet
    {
      get { return _iRet; }
      set { _iRet = value; }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"enRetCode")]
    public enum enRetCode
    {
            
      [global::ProtoBuf.ProtoEnum(Name=@"enRetCode_OK", Value=0)]
      enRetCode_OK = 0,
            
      [global::ProtoBuf.ProtoEnum(Name=@"enRetCode_Fail", Value=1)]
      enRetCode_Fail = 1,
            
      /// <summary>
      /// FailNoRight is 2 here, while in ResUpgradeMyUnion the same name stands for 4.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"enRetCode_FailNoRight", Value=2)]
      enRetCode_FailNoRight = 2,
            
      /// <summary>
      /// FailNoInUnion is 3 in this response.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"enRetCode_FailNoInUnion", Value=3)]
      enRetCode_FailNoInUnion = 3
    }
  }
    
  /// <summary>
  /// Same layout as ReqTakeMyUnionExp: a single required unionID under tag 2.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqUpgradeMyUnion")]
  public class ReqUpgradeMyUnion : global::ProtoBuf.IExtensible
  {
    private ulong _unionID;
    private global::ProtoBuf.IExtension extensionObject;

    public ReqUpgradeMyUnion() {}

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"unionID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong unionID
    {
      get { return _unionID; }
      set { _unionID = value; }
    }
  }
    
  /// <summary>
  /// Result code plus a contribution figure; both are required, so contribution is written even
  /// when the upgrade fails.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ResUpgradeMyUnion")]
  public class ResUpgradeMyUnion : global::ProtoBuf.IExtensible
  {
        
    private ResUpgradeMyUnion.enRetCode _iRet;
    private ulong _contribution;
    private global::ProtoBuf.IExtension extensionObject;

    public ResUpgradeMyUnion() {}

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
      
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"iRet", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ResUpgradeMyUnion.enRetCode iRet
    {
      get { return _iRet; }
      set { _iRet = value; }
    }

    /// <summary>
    /// Sent as a plain ulong; nothing in this class links it to the contribution field of
    /// ResGetMyUnionInfo.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"contribution", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong contribution
    {
      get { return _contribution; }
      set { _contribution = value; }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"enRetCode")]
    public enum enRetCode
    {
            
      [global::ProtoBuf.ProtoEnum(Name=@"enRetCode_OK", Value=0)]
      enRetCode_OK = 0,
            
      /// <summary>
      /// The values after Fail run 2 through 5 without gaps: FailHonor 2, FailContribution 3,
      /// FailNoRight 4, FailNoInUnion 5.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"enRetCode_Fail", Value=1)]
      enRetCode_Fail = 1,
            
      /// <summary>
      ///错误码
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"enRetCode_FailHonor", Value=2)]
      enRetCode_FailHonor = 2,
            
      [global::ProtoBuf.ProtoEnum(Name=@"enRetCode_FailContribution", Value=3)]
      enRetCode_FailContribution = 3,
            
      [global::ProtoBuf.ProtoEnum(Name=@"enRetCode_FailNoRight", Value=4)]
      enRetCode_FailNoRight = 4,
            
      /// <summary>
      /// Same name as in the other responses but a different number, 5.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"enRetCode_FailNoInUnion", Value=5)]
      enRetCode_FailNoInUnion = 5
    }
  }
  
  /// <summary>
  /// Request carrying the union id under tag 2 and a coin amount under tag 3, both required ulongs.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqDonateMyUnion")]
  public class ReqDonateMyUnion : global::ProtoBuf.IExtensible
  {
    private ulong _unionID;
    private ulong _coin;
    private global::ProtoBuf.IExtension extensionObject;

    public ReqDonateMyUnion() {}

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"unionID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong unionID
    {
      get { return _unionID; }
      set { _unionID = value; }
    }

    /// <summary>
    /// Unsigned, so a negative amount cannot be expressed; 0 is a valid value and is still written.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"coin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong coin
    {
      get { return _coin; }
      set { _coin = value; }
    }
  }

  /// <summary>
  /// Result code plus the caller's contribution figure after the donation.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ResDonateMyUnion")]
  public class ResDonateMyUnion : global::ProtoBuf.IExtensible
  {    
    private ResDonateMyUnion.enRetCode _iRet;
    private ulong _myContribution;
    private global::ProtoBuf.IExtension extensionObject;
    
    public ResDonateMyUnion() {}

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
      
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"iRet", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ResDonateMyUnion.enRetCode iRet
    {
      get { return _iRet; }
      set { _iRet = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"myContribution", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong myContribution
    {
      get { return _myContribution; }
      set { _myContribution = value; }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"enRetCode")]
    public enum enRetCode
    {      
      [global::ProtoBuf.ProtoEnum(Name=@"enRetCode_OK", Value=0)]
      enRetCode_OK = 0,
            
      /// <summary>
      /// Value 1 is an OK variant here, and Fail is 2; a check such as iRet != 0 would count a
      /// response with iRet 1 as a failure even though it is an OK code.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"enRetCode_OKButNoMyDonate", Value=1)]
      enRetCode_OKButNoMyDonate = 1,
            
      /// <summary>
      /// Unlike every other enRetCode in this file, Fail is not 1 here.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"enRetCode_Fail", Value=2)]
      enRetCode_Fail = 2
    }
  }

  /// <summary>
  /// Same single-field layout as the other unionID-only requests.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"ReqUpMyDuty")]
  public class ReqUpMyDuty : global::ProtoBuf.IExtensible
  {    
    private ulong _unionID;
    private global::ProtoBuf.IExtension extensionObject;
    public ReqUpMyDuty() {}

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"unionID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong unionID
    {
      get { return _unionID; }
      set { _unionID = value; }
    }
  }

  /// <summary>
  /// Result code plus a myContribution value, which is sent even when iRet reports a failure,
  /// because the field is required.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ResUpMyDuty")]
  public class ResUpMyDuty : global::ProtoBuf.IExtensible
  {
    private ResUpMyDuty.enRetCode _iRet;
    private ulong _myContribution;
    private global::ProtoBuf.IExtension extensionObject;

    public ResUpMyDuty() {}

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"iRet", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ResUpMyDuty.enRetCode iRet
    {
      get { return _iRet; }
      set { _iRet = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"myContribution", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong myContribution
    {
      get { return _myContribution; }
      set { _myContribution = value; }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"enRetCode")]
    public enum enRetCode
    {            
      [global::ProtoBuf.ProtoEnum(Name=@"enRetCode_OK", Value=0)]
      enRetCode_OK = 0,
            
      [global::ProtoBuf.ProtoEnum(Name=@"enRetCode_Fail", Value=1)]
      enRetCode_Fail = 1,
            
      /// <summary>
      /// FailContribution is 2 in this enum, but 3 in ResUpgradeMyUnion.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"enRetCode_FailContribution", Value=2)]
      enRetCode_FailContribution = 2,
            
      /// <summary>
      /// Jumps from 2 to 6, so the values 3 to 5 have no member in this enum.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"enRetCode_FailNoInUnion", Value=6)]
      enRetCode_FailNoInUnion = 6
    }
  }

  /// <summary>
  /// One row of the member ranking; ResGetMyUnionMemberRank carries these as embedded messages, and
  /// every field here is required, with tags running from 2 to 10.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"UnionMemberRankingInfo")]
  public class UnionMemberRankingInfo : global::ProtoBuf.IExtensible
  {
    private ulong _uidActor;
    private uint _rank;
    private uint _headIconID;
    private string _nameActor;
    private enUnionDuty _duty;
    private uint _level;
    private ulong _honor;
    private uint _lastTime;
    /// <summary>
    /// Defaults to enOnLine because that member has the value 0.
    /// </summary>
    private UnionMemberRankingInfo.enLineType _lineType;
    private global::ProtoBuf.IExtension extensionObject;

    public UnionMemberRankingInfo() {}

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"uidActor", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong uidActor
    {
      get { return _uidActor; }
      set { _uidActor = value; }
    }
    
    /// <summary>
    /// rank is sent as its own field; no code here checks it against the row's position in the
    /// list.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint rank
    {
      get { return _rank; }
      set { _rank = value; }
    }

    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"headIconID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint headIconID
    {
      get { return _headIconID; }
      set { _headIconID = value; }
    }

    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"nameActor", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string nameActor
    {
      get { return _nameActor; }
      set { _nameActor = value; }
    }

    [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"duty", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public enUnionDuty duty
    {
      get { return _duty; }
      set { _duty = value; }
    }

    [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint level
    {
      get { return _level; }
      set { _level = value; }
    }

    [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"honor", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong honor
    {
      get { return _honor; }
      set { _honor = value; }
    }
        
    /// <summary>
    /// A 32-bit unsigned value; the class does nothing with it beyond storing it.
    /// </summary>
    [global::ProtoBuf.ProtoMember(9, IsRequired = true, Name=@"lastTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint lastTime
    {
      get { return _lastTime; }
      set { _lastTime = value; }
    }

    /// <summary>
    /// Required, so enOnLine (0) is still written and is never left out as a default.
    /// </summary>
    [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"lineType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public UnionMemberRankingInfo.enLineType lineType
    {
      get { return _lineType; }
      set { _lineType = value; }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"enLineType")]
    public enum enLineType
    {
      /// <summary>
      /// Having 0 makes enOnLine the value a fresh instance reports.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"enOnLine", Value=0)]
      enOnLine = 0,
            
      [global::ProtoBuf.ProtoEnum(Name=@"enOffLine", Value=1)]
      enOffLine = 1
    }
  }
    
  /// <summary>
  /// Paged request: unionID, Offset and Count are all required, and Offset and Count are signed
  /// ints with no range check in this class.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqGetMyUnionMemberRank")]
  public class ReqGetMyUnionMemberRank : global::ProtoBuf.IExtensible
  {
    private ulong _unionID;
    private int _Offset;
    private int _Count;
    private global::ProtoBuf.IExtension extensionObject;
    public ReqGetMyUnionMemberRank() {}

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"unionID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong unionID
    {
      get { return _unionID; }
      set { _unionID = value; }
    }

    /// <summary>
    /// A negative Offset would be written as a 10-byte varint, because TwosComplement does not use
    /// zigzag encoding.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"Offset", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Offset
    {
      get { return _Offset; }
      set { _Offset = value; }
    }

    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"Count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Count
    {
      get { return _Count; }
      set { _Count = value; }
    }
  }

  /// <summary>
  /// Paged reply: two counters and the list of rows.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ResGetMyUnionMemberRank")]
  public class ResGetMyUnionMemberRank : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Count is an independent field; nothing ties it to MemberRankingList.Count, so a reader
    /// relying on one should not assume it matches the other.
    /// </summary>
    private int _Count;
    private int _AllCount;
    /// <summary>
    /// Readonly and created up front, so the list is never null; deserialisation adds entries to
    /// this instance, since the property has no setter.
    /// </summary>
    private readonly global::System.Collections.Generic.List<UnionMemberRankingInfo> _MemberRankingList = new global::System.Collections.Generic.List<UnionMemberRankingInfo>();
    private global::ProtoBuf.IExtension extensionObject;
    public ResGetMyUnionMemberRank() {}

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"Count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Count
    {
      get { return _Count; }
      set { _Count = value; }
    }

    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"AllCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int AllCount
    {
      get { return _AllCount; }
      set { _AllCount = value; }
    }
    
    /// <summary>
    /// Not IsRequired, so an empty list writes nothing; each row becomes its own length-prefixed
    /// tag-4 sub-message, and rows are appended in the order they arrive.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, Name=@"MemberRankingList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<UnionMemberRankingInfo> MemberRankingList
    {
      get { return _MemberRankingList; }
    }
  }

  /// <summary>
  /// Request naming a union and the actor ids to be set, in one batch.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqSetViceChairman")]
  public class ReqSetViceChairman : global::ProtoBuf.IExtensible
  {
    private ulong _unionID;
    private readonly global::System.Collections.Generic.List<ulong> _UidActorList = new global::System.Collections.Generic.List<ulong>();
    private global::ProtoBuf.IExtension extensionObject;

    public ReqSetViceChairman() {}

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"unionID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong unionID
    {
      get { return _unionID; }
      set { _unionID = value; }
    }
    
    /// <summary>
    /// Not packed, so each id is written as a separate tag-3 varint: three ids give three tag-3
    /// fields.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, Name=@"UidActorList", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<ulong> UidActorList
    {
      get { return _UidActorList; }
    }
  }
  
  /// <summary>
  /// Reply with a result code and the ids listed in FailList.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ResSetViceChairman")]
  public class ResSetViceChairman : global::ProtoBuf.IExtensible
  {    
    private ResSetViceChairman.enRetCode _iRet;
    private readonly global::System.Collections.Generic.List<ulong> _FailList = new global::System.Collections.Generic.List<ulong>();
    private global::ProtoBuf.IExtension extensionObject;

    public ResSetViceChairman() {}

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
      
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"iRet", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ResSetViceChairman.enRetCode iRet
    {
      get { return _iRet; }
      set { _iRet = value; }
    }    

    /// <summary>
    /// Repeated ulongs with the same unpacked tag-per-element layout as UidActorList; the list
    /// starts empty and is never null.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, Name=@"FailList", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<ulong> FailList
    {
      get { return _FailList; }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"enRetCode")]
    public enum enRetCode
    {            
      [global::ProtoBuf.ProtoEnum(Name=@"enRetCode_OK", Value=0)]
      enRetCode_OK = 0,

      [global::ProtoBuf.ProtoEnum(Name=@"enRetCode_Fail", Value=1)]
      enRetCode_Fail = 1,      
      
      /// <summary>
      /// FailNum is 2 and FailHasViceChairman is 3; these names appear in no other enum in this
      /// file.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"enRetCode_FailNum", Value=2)]
      enRetCode_FailNum = 2,
      
      [global::ProtoBuf.ProtoEnum(Name=@"enRetCode_FailHasViceChairman", Value=3)]
      enRetCode_FailHasViceChairman = 3
    }
  }

  /// <summary>
  /// Same shape as ReqSetViceChairman: a required unionID under tag 2 and a repeated id list under
  /// tag 3; the ...Attribute spellings are the same attributes under their full names.
  /// </summary>
  [global::System.SerializableAttribute, global::ProtoBuf.ProtoContract(Name=@"ReqDownMember")]
  public class ReqDownMember : global::ProtoBuf.IExtensible
  {
    private ulong _unionID;
    private readonly global::System.Collections.Generic.List<ulong> _UidActorList = new global::System.Collections.Generic.List<ulong>();
    private global::ProtoBuf.IExtension extensionObject;

    public ReqDownMember() {}

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
      
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"unionID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong unionID
    {
      get { return _unionID; }
      set { _unionID = value; }
    }

    [global::ProtoBuf.ProtoMemberAttribute(3, Name=@"UidActorList", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<ulong> UidActorList
    {
      get { return _UidActorList; }
    }
  }

  /// <summary>
  /// Result code plus FailList, laid out the same way as ResSetViceChairman.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"ResDownMember")]
  public class ResDownMember : global::ProtoBuf.IExtensible
  {    
    private ResDownMember.enRetCode _iRet;
    private readonly global::System.Collections.Generic.List<ulong> _FailList = new global::System.Collections.Generic.List<ulong>();
    private global::ProtoBuf.IExtension extensionObject;
    public ResDownMember() {}

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
      
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"iRet", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ResDownMember.enRetCode iRet
    {
      get { return _iRet; }
      set { _iRet = value; }
    }
    
    [global::ProtoBuf.ProtoMemberAttribute(2, Name=@"FailList", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<ulong> FailList
    {
      get { return _FailList; }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"enRetCode")]
    public enum enRetCode
    {            
      [global::ProtoBuf.ProtoEnumAttribute(Name=@"enRetCode_OK", Value=0)]
      enRetCode_OK = 0,
            
      [global::ProtoBuf.ProtoEnumAttribute(Name=@"enRetCode_Fail", Value=1)]
      enRetCode_Fail = 1,
            
      /// <summary>
      /// FailOver 2 and FailLowLimit 3 belong only to this response's enum.
      /// </summary>
      [global::ProtoBuf.ProtoEnumAttribute(Name=@"enRetCode_FailOver", Value=2)]
      enRetCode_FailOver = 2,
            
      [global::ProtoBuf.ProtoEnumAttribute(Name=@"enRetCode_FailLowLimit", Value=3)]
      enRetCode_FailLowLimit = 3
    }
  }

  /// <summary>
  /// Another batch request with the same tag-2 unionID and tag-3 unpacked id list layout.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"ReqRemoveMember")]
  public class ReqRemoveMember : global::ProtoBuf.IExtensible
  {
    private ulong _unionID;
    private readonly global::System.Collections.Generic.List<ulong> _UidActorList = new global::System.Collections.Generic.List<ulong>();
    private global::ProtoBuf.IExtension extensionObject;

    public ReqRemoveMember() {}

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
      
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"unionID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong unionID
    {
      get { return _unionID; }
      set { _unionID = value; }
    }

    [global::ProtoBuf.ProtoMemberAttribute(3, Name=@"UidActorList", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<ulong> UidActorList
    {
      // Only a getter; callers fill the list by adding to it, and a deserialiser adds to the same
      // instance.
      get { return _UidActorList; }
    }
  }
}
