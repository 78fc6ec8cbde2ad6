/*
 * Defines protobuf-net message contracts, each mapping C# properties to numbered protobuf fields,
 * for achievement queries and rewards, title selection, nearby actor lists, a room test exchange,
 * two header shapes and a login request. Request and response classes come in pairs such as
 * ReqGetAchievementList and ResGetAchievementList, and list-bearing responses nest other contracts
 * like AchievementInfo and CityActorInfo. The wire format depends only on the tag numbers and data
 * formats, so renaming a property is harmless but changing a tag breaks compatibility with the
 * other side. Every class keeps an extension object so that fields it does not declare survive a
 * read and re-write.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;
namespace torvatra
{
  /// <summary>
  /// One achievement entry, carried inside ResGetAchievementList.achievementList; its declared tags
  /// run from 2 to 9 with no tag 1.
  /// </summary>
  [Serializable, ProtoContract(Name=@"AchievementInfo")]
  public class AchievementInfo : IExtensible
  {
    
    private uint _id;
    /// <summary>
    /// IsRequired makes protobuf-net write this field even when it is 0, so the receiver always
    /// sees an explicit id.
    /// </summary>
    [ProtoMember(2, IsRequired = true, Name=@"id", DataFormat = DataFormat.TwosComplement)]
    public uint id
    {
      get { return _id; }
      set { _id = value; }
    }
    private uint _iconId;
    [ProtoMember(3, IsRequired = true, Name=@"iconId", DataFormat = DataFormat.TwosComplement)]
    public uint iconId
    {
      get { return _iconId; }
      set { _iconId = value; }
    }
    /// <summary>
    /// Optional with a default of empty, so an empty name is left off the wire and an absent field
    /// reads back as empty rather than null.
    /// </summary>
    private string _name = string.Empty;
    [DefaultValue("")]
    [ProtoMember(4, IsRequired = false, Name=@"name", DataFormat = DataFormat.Default)]
    public string name
    {
      get { return _name; }
      set { _name = value; }
    }
    private string _description;
    /// <summary>
    /// Has no initializer, so unlike name it starts as null on a freshly constructed instance.
    /// </summary>
    [ProtoMember(5, IsRequired = true, Name=@"description", DataFormat = DataFormat.Default)]
    public string description
    {
      get { return _description; }
      set { _description = value; }
    }
    private ulong _point;
    [ProtoMember(6, IsRequired = true, Name=@"point", DataFormat = DataFormat.TwosComplement)]
    public ulong point
    {
      get { return _point; }
      set { _point = value; }
    }
    private uint _isHasIt;
    /// <summary>
    /// Declared as uint rather than bool, so any unsigned value set here is sent unchanged.
    /// </summary>
    [ProtoMember(7, IsRequired = true, Name=@"isHasIt", DataFormat = DataFormat.TwosComplement)]
    public uint isHasIt
    {
      get { return _isHasIt; }
      set { _isHasIt = value; }
    }
    private uint _curPoint = default(uint);
    /// <summary>
    /// Optional with default 0: a value of 0 is not written at all, while 150 is written as key
    /// byte 0x40 ((8 &lt;&lt; 3) | 0) followed by varint bytes 0x96 0x01.
    /// </summary>
    [DefaultValue(default(uint))]
    [ProtoMember(8, IsRequired = false, Name=@"curPoint", DataFormat = DataFormat.TwosComplement)]
    public uint curPoint
    {
      get { return _curPoint; }
      set { _curPoint = value; }
    }
    private uint _targetPoint = default(uint);
    /// <summary>
    /// Same default-skipping rule as curPoint: a zero target is omitted and reads back as 0.
    /// </summary>
    [DefaultValue(default(uint))]
    [ProtoMember(9, IsRequired = false, Name=@"targetPoint", DataFormat = DataFormat.TwosComplement)]
    public uint targetPoint
    {
      get { return _targetPoint; }
      set { _targetPoint = value; }
    }
    /// <summary>
    /// Starts null and is filled only when the library asks with createIfMissing set, for example
    /// when an incoming message has tags this class does not declare.
    /// </summary>
    private IExtension extensionObject;
    /// <summary>
    /// Explicit interface implementation, so the extension store is hidden from ordinary callers
    /// and only reachable through IExtensible.
    /// </summary>
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Request whose only field, at tag 2, is a ulong actor uid.
  /// </summary>
  [Serializable, ProtoContract(Name=@"ReqGetAchievementInfo")]
  public class ReqGetAchievementInfo : IExtensible
  {
    
    private ulong _uidActor;
    [ProtoMember(2, IsRequired = true, Name=@"uidActor", DataFormat = DataFormat.TwosComplement)]
    public ulong uidActor
    {
      get { return _uidActor; }
      set { _uidActor = value; }
    }
    private IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Response for the achievement summary, holding a current title id, point totals and two
  /// repeated lists.
  /// </summary>
  [Serializable, ProtoContract(Name=@"ResGetAchievementInfo")]
  public class ResGetAchievementInfo : IExtensible
  {
    
    private uint _curTitleID;
    [ProtoMember(2, IsRequired = true, Name=@"curTitleID", DataFormat = DataFormat.TwosComplement)]
    public uint curTitleID
    {
      get { return _curTitleID; }
      set { _curTitleID = value; }
    }
    private ulong _point = default(ulong);
    /// <summary>
    /// Unlike allPoint, this total is optional, so a point of 0 is not sent and an absent field
    /// reads as 0.
    /// </summary>
    [DefaultValue(default(ulong))]
    [ProtoMember(3, IsRequired = false, Name=@"point", DataFormat = DataFormat.TwosComplement)]
    public ulong point
    {
      get { return _point; }
      set { _point = value; }
    }
    private ulong _allPoint;
    [ProtoMember(4, IsRequired = true, Name=@"allPoint", DataFormat = DataFormat.TwosComplement)]
    public ulong allPoint
    {
      get { return _allPoint; }
      set { _allPoint = value; }
    }
    /// <summary>
    /// The list is readonly with no setter, so protobuf-net adds decoded items to this existing
    /// list; an empty list writes nothing and never reads back as null.
    /// </summary>
    private readonly List<AchievementBoxInfo> _boxList = new List<AchievementBoxInfo>();
    [ProtoMember(5, Name=@"boxList", DataFormat = DataFormat.Default)]
    public List<AchievementBoxInfo> boxList
    {
      get { return _boxList; }
    }
  
    /// <summary>
    /// Repeated field at tag 6, following the same append-on-read rule as boxList.
    /// </summary>
    private readonly List<TitleInfo> _myTitleList = new List<TitleInfo>();
    [ProtoMember(6, Name=@"myTitleList", DataFormat = DataFormat.Default)]
    public List<TitleInfo> myTitleList
    {
      get { return _myTitleList; }
    }
    private IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Request carrying only the index of a box to claim.
  /// </summary>
  [Serializable, ProtoContract(Name=@"ReqTakeAchievementAward")]
  public class ReqTakeAchievementAward : IExtensible
  {
    
    private int _boxIndex;
    /// <summary>
    /// TwosComplement encodes an int as a plain varint, so a negative index such as -1 takes ten
    /// bytes on the wire instead of one.
    /// </summary>
    [ProtoMember(2, IsRequired = true, Name=@"boxIndex", DataFormat = DataFormat.TwosComplement)]
    public int boxIndex
    {
      get { return _boxIndex; }
      set { _boxIndex = value; }
    }
    private IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [Serializable, ProtoContract(Name=@"ResTakeAchievementAward")]
  public class ResTakeAchievementAward : IExtensible
  {
    /// <summary>
    /// Result code nested in this class; ResSelectMyTitle has its own separate enRetCode type with
    /// the same names and values.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"enRetCode")]
    public enum enRetCode
    {
            
      [global::ProtoBuf.ProtoEnum(Name=@"enRetCode_OK", Value=0)]
      enRetCode_OK = 0,
            
      [global::ProtoBuf.ProtoEnum(Name=@"enRetCode_Fail", Value=1)]
      enRetCode_Fail = 1
    }
  
    private ResTakeAchievementAward.enRetCode _iRet;
    /// <summary>
    /// Uses tag 1 while the request classes start at 2; being required, enRetCode_OK (0) is still
    /// written instead of being skipped as a default.
    /// </summary>
    [ProtoMember(1, IsRequired = true, Name=@"iRet", DataFormat = DataFormat.TwosComplement)]
    public ResTakeAchievementAward.enRetCode iRet
    {
      get { return _iRet; }
      set { _iRet = value; }
    }
    private IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Request naming a title by its uint id at tag 2.
  /// </summary>
  [Serializable, ProtoContract(Name=@"ReqSelectMyTitle")]
  public class ReqSelectMyTitle : IExtensible
  {
    
    private uint _id;
    [ProtoMember(2, IsRequired = true, Name=@"id", DataFormat = DataFormat.TwosComplement)]
    public uint id
    {
      get { return _id; }
      set { _id = value; }
    }
    private IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [Serializable, ProtoContract(Name=@"ResSelectMyTitle")]
  public class ResSelectMyTitle : IExtensible
  {
    /// <summary>
    /// A distinct type from ResTakeAchievementAward.enRetCode even though both map OK to 0 and Fail
    /// to 1, so values need a cast to move between them.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"enRetCode")]
    public enum enRetCode
    {
            
      [global::ProtoBuf.ProtoEnum(Name=@"enRetCode_OK", Value=0)]
      enRetCode_OK = 0,
            
      [global::ProtoBuf.ProtoEnum(Name=@"enRetCode_Fail", Value=1)]
      enRetCode_Fail = 1
    }
  
    private ResSelectMyTitle.enRetCode _iRet;
    /// <summary>
    /// Written as the enum's integer value as a varint, so a result of enRetCode_Fail goes out as
    /// 1.
    /// </summary>
    [ProtoMember(1, IsRequired = true, Name=@"iRet", DataFormat = DataFormat.TwosComplement)]
    public ResSelectMyTitle.enRetCode iRet
    {
      get { return _iRet; }
      set { _iRet = value; }
    }
    private IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Request selecting one enAchievementType, sent as that enum's integer value.
  /// </summary>
  [Serializable, ProtoContract(Name=@"ReqGetAchievementList")]
  public class ReqGetAchievementList : IExtensible
  {
    
    private enAchievementType _type;
    [ProtoMember(2, IsRequired = true, Name=@"type", DataFormat = DataFormat.TwosComplement)]
    public enAchievementType type
    {
      get { return _type; }
      set { _type = value; }
    }
    private IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [Serializable, ProtoContract(Name=@"ResGetAchievementList")]
  public class ResGetAchievementList : IExtensible
  {
    
    private enAchievementType _type;
    /// <summary>
    /// The response repeats the requested type at the same tag 2, so a client can match the list to
    /// its request.
    /// </summary>
    [ProtoMember(2, IsRequired = true, Name=@"type", DataFormat = DataFormat.TwosComplement)]
    public enAchievementType type
    {
      get { return _type; }
      set { _type = value; }
    }
    /// <summary>
    /// Repeated AchievementInfo messages at tag 3, appended into this readonly list when read.
    /// </summary>
    private readonly List<AchievementInfo> _achievementList = new List<AchievementInfo>();
    [ProtoMember(3, Name=@"achievementList", DataFormat = DataFormat.Default)]
    public List<AchievementInfo> achievementList
    {
      get { return _achievementList; }
    }
    private IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Request with the same single-field layout as ReqGetAchievementInfo: a ulong uid at tag 2.
  /// </summary>
  [Serializable, ProtoContract(Name=@"ReqGetCityActorList")]
  public class ReqGetCityActorList : IExtensible
  {
    
    private ulong _uidActor;
    [ProtoMember(2, IsRequired = true, Name=@"uidActor", DataFormat = DataFormat.TwosComplement)]
    public ulong uidActor
    {
      get { return _uidActor; }
      set { _uidActor = value; }
    }
    private IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Per-actor record for ResGetCityActorList; its tags start at 1, and tags 1 to 4 are required
  /// while 5 to 8 are optional or repeated.
  /// </summary>
  [Serializable, ProtoContract(Name=@"CityActorInfo")]
  public class CityActorInfo : IExtensible
  {
    
    private ulong _Uid;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"Uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong Uid
    {
      get { return _Uid; }
      set { _Uid = value; }
    }
    private string _strNmae;
    /// <summary>
    /// Required string with no initializer, so it is null until set or read.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"strNmae", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string strNmae
    {
      get { return _strNmae; }
      set { _strNmae = value; }
    }
    private int _facadeID;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"facadeID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int facadeID
    {
      get { return _facadeID; }
      set { _facadeID = value; }
    }
    private int _modelID;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"modelID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int modelID
    {
      get { return _modelID; }
      set { _modelID = value; }
    }
    /// <summary>
    /// Optional with default empty: an empty value is not sent and a missing field reads as empty.
    /// </summary>
    private string _szTilte = string.Empty;
    [global::System.ComponentModel.DefaultValue("")]
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"szTilte", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string szTilte
    {
      get { return _szTilte; }
      set { _szTilte = value; }
    }
    private int _VipLevel = default(int);
    /// <summary>
    /// Attribute order does not matter; with a default of 0, a VipLevel of 0 is omitted from the
    /// message.
    /// </summary>
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"VipLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int VipLevel
    {
      get { return _VipLevel; }
      set { _VipLevel = value; }
    }
    private int _Level = default(int);
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"Level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int Level
    {
      get { return _Level; }
      set { _Level = value; }
    }
    /// <summary>
    /// Repeated ints with no IsPacked flag, so each element is written as its own key and varint;
    /// three items mean three keys.
    /// </summary>
    private readonly List<int> _equipList = new List<int>();
    [global::ProtoBuf.ProtoMember(8, Name=@"equipList", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public List<int> equipList
    {
      get { return _equipList; }
    }
    private IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Response whose only field is the repeated actor list at tag 2.
  /// </summary>
  [Serializable, ProtoContract(Name=@"ResGetCityActorList")]
  public class ResGetCityActorList : IExtensible
  {
    
    /// <summary>
    /// Readonly list, so deserializing appends actors to it, and an empty result reads back as an
    /// empty list, not null.
    /// </summary>
    private readonly List<CityActorInfo> _listAcotr = new List<CityActorInfo>();
    [ProtoMember(2, Name=@"listAcotr", DataFormat = DataFormat.Default)]
    public List<CityActorInfo> listAcotr
    {
      get { return _listAcotr; }
    }
    private IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Request holding an int roomid at tag 2, the same layout as ResTestFubenNet.
  /// </summary>
  [Serializable, ProtoContract(Name=@"ReqTestFubenNet")]
  public class ReqTestFubenNet : IExtensible
  {
    
    private int _roomid;
    [ProtoMember(2, IsRequired = true, Name=@"roomid", DataFormat = DataFormat.TwosComplement)]
    public int roomid
    {
      get { return _roomid; }
      set { _roomid = value; }
    }
    private IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Response mirroring ReqTestFubenNet, so both directions carry the same single int field.
  /// </summary>
  [Serializable, ProtoContract(Name=@"ResTestFubenNet")]
  public class ResTestFubenNet : IExtensible
  {
    
    private int _roomid;
    [ProtoMember(2, IsRequired = true, Name=@"roomid", DataFormat = DataFormat.TwosComplement)]
    public int roomid
    {
      get { return _roomid; }
      set { _roomid = value; }
    }
    private IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Header whose six fields are all optional with defaults, so a header left at defaults encodes
  /// to zero bytes.
  /// </summary>
  [Serializable, ProtoContract(Name=@"ClientPBHeader")]
  public class ClientPBHeader : IExtensible
  {
    
    /// <summary>
    /// Default empty string, so an unset value is omitted rather than sent as an empty field.
    /// </summary>
    private string _open_id = string.Empty;
    [DefaultValue("")]
    [ProtoMember(1, IsRequired = false, Name=@"open_id", DataFormat = DataFormat.Default)]
    public string open_id
    {
      get { return _open_id; }
      set { _open_id = value; }
    }
    private uint _seq = default(uint);
    [ProtoMember(2, IsRequired = false, Name=@"seq", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(uint))]
    public uint seq
    {
      get { return _seq; }
      set { _seq = value; }
    }
    /// <summary>
    /// Declared uint here, whereas Head.ecode is int; the two types are not interchangeable for
    /// negative codes.
    /// </summary>
    private uint _ecode = default(uint);
    [ProtoMember(3, IsRequired = false, Name=@"ecode", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(uint))]
    public uint ecode
    {
      get { return _ecode; }
      set { _ecode = value; }
    }
    private string _access_token = string.Empty;
    [DefaultValue("")]
    [ProtoMember(4, IsRequired = false, Name=@"access_token", DataFormat = DataFormat.Default)]
    public string access_token
    {
      get { return _access_token; }
      set { _access_token = value; }
    }
    private string _pay_token = string.Empty;
    [ProtoMember(5, IsRequired = false, Name=@"pay_token", DataFormat = DataFormat.Default)]
    [DefaultValue("")]
    public string pay_token
    {
      get { return _pay_token; }
      set { _pay_token = value; }
    }
    private string _pf = string.Empty;
    [DefaultValue("")]
    [ProtoMember(6, IsRequired = false, Name=@"pf", DataFormat = DataFormat.Default)]
    public string pf
    {
      get { return _pf; }
      set { _pf = value; }
    }
    private IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Header with eight optional fields at tags 1 to 8, repeating the three token-like strings of
  /// ClientPBHeader at different tag numbers (6, 7, 8 instead of 4, 5, 6).
  /// </summary>
  [Serializable, ProtoContract(Name=@"Head")]
  public class Head : IExtensible
  {
    
    private uint _cmd = default(uint);
    [ProtoMember(1, IsRequired = false, Name=@"cmd", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(uint))]
    public uint cmd
    {
      get { return _cmd; }
      set { _cmd = value; }
    }
    /// <summary>
    /// Signed int with TwosComplement, so a negative code is written as a ten-byte varint and a 0
    /// code is not written.
    /// </summary>
    private int _ecode = default(int);
    [ProtoMember(2, IsRequired = false, Name=@"ecode", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int ecode
    {
      get { return _ecode; }
      set { _ecode = value; }
    }
    private uint _hdr_seq = default(uint);
    [DefaultValue(default(uint))]
    [ProtoMember(3, IsRequired = false, Name=@"hdr_seq", DataFormat = DataFormat.TwosComplement)]
    public uint hdr_seq
    {
      get { return _hdr_seq; }
      set { _hdr_seq = value; }
    }
    private uint _pb_hdr_seq = default(uint);
    [DefaultValue(default(uint))]
    [ProtoMember(4, IsRequired = false, Name=@"pb_hdr_seq", DataFormat = DataFormat.TwosComplement)]
    public uint pb_hdr_seq
    {
      get { return _pb_hdr_seq; }
      set { _pb_hdr_seq = value; }
    }
    /// <summary>
    /// Unsigned 32-bit value with default 0, skipped on the wire when 0.
    /// </summary>
    private uint _time = default(uint);
    [ProtoMember(5, IsRequired = false, Name=@"time", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(uint))]
    public uint time
    {
      get { return _time; }
      set { _time = value; }
    }
    private string _access_token = string.Empty;
    [global::System.ComponentModel.DefaultValue("")]
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"access_token", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string access_token
    {
      get { return _access_token; }
      set { _access_token = value; }
    }
    private string _pay_token = string.Empty;
    [global::System.ComponentModel.DefaultValue("")]
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"pay_token", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string pay_token
    {
      get { return _pay_token; }
      set { _pay_token = value; }
    }
    private string _pf = string.Empty;
    [global::System.ComponentModel.DefaultValue("")]
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"pf", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string pf
    {
      get { return _pf; }
      set { _pf = value; }
    }
    private IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Login request with two required strings at tags 1 and 2 followed by three optional fields.
  /// </summary>
  [Serializable, ProtoContract(Name=@"ReqLogin")]
  public class ReqLogin : IExtensible
  {
    
    /// <summary>
    /// Required and without an initializer, so this starts as null until a value is assigned or
    /// read.
    /// </summary>
    private string _strUserName;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"strUserName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string strUserName
    {
      get { return _strUserName; }
      set { _strUserName = value; }
    }
    private string _strPassword;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"strPassword", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string strPassword
    {
      get { return _strPassword; }
      set { _strPassword = value; }
    }
    /// <summary>
    /// Optional int defaulting to 0; the value 0 is never written and a missing field reads back as
    /// 0.
    /// </summary>
    private int _iTrenchId = default(int);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"iTrenchId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iTrenchId
    {
      get { return _iTrenchId; }
      set { _iTrenchId = value; }
    }
    private string _strMachineCode = string.Empty;
    [global::System.ComponentModel.DefaultValue("")]
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"strMachineCode", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string strMachineCode
    {
      get { return _strMachineCode; }
      set { _strMachineCode = value; }
    }
    /// <summary>
    /// Default is enPlatform.Android both in the initializer and the DefaultValue attribute, so
    /// Android is not written and a message without tag 5 reads back as Android; changing one
    /// without the other would break that match.
    /// </summary>
    private enPlatform _iPlatformNo = enPlatform.Android;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"iPlatformNo", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(enPlatform.Android)]
    public enPlatform iPlatformNo
    {
      get { return _iPlatformNo; }
      set { _iPlatformNo = value; }
    }
    /// <summary>
    /// Keeps fields with tags this class does not declare, so they can be written back out.
    /// </summary>
    private IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
