/*
 * Defines protobuf-net message contracts for room-based play: score and arrest broadcasts,
 * per-player and end-of-game results, NPC event requests and replies with award pushes, and
 * requests and replies for adding, removing and using goods and for kicking a player. Each class
 * only holds data. The numbered ProtoMember attributes fix the wire layout, so peers must agree on
 * tag numbers, not on the C# names or the order of properties. The Res classes put an iRet code at
 * tag 1 beside tags 3 and up, which mirror the Req class with the same suffix. Each class also
 * keeps an extension slot that holds fields it does not declare, so they survive a read and
 * rewrite.
 */
namespace torvatra
{
  /// <summary>
  /// Every member is IsRequired, so protobuf-net writes all four values even when they are zero;
  /// tags start at 3, which leaves 1 and 2 unused in this message.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "BroadcastUpdateScore")]
  public class BroadcastUpdateScore : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// protobuf-net creates instances through this parameterless constructor when it reads a
    /// message, so it must stay.
    /// </summary>
    public BroadcastUpdateScore() {}
    
    /// <summary>
    /// Backing fields start at zero; because every property is required, an unset one still goes
    /// out as 0.
    /// </summary>
    private int _RoomID;
    private ulong _SceneID;
    private ulong _uidActor;
    private int _Score;
    /// <summary>
    /// TwosComplement writes the int as a plain varint: a RoomID of 5 takes one byte, while a
    /// negative value is sign-extended to 64 bits and takes ten.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"RoomID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int RoomID
    {
      get { return _RoomID; }
      set { _RoomID = value; }
    }
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"SceneID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong SceneID
    {
      get { return _SceneID; }
      set { _SceneID = value; }
    }
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"uidActor", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong uidActor
    {
      get { return _uidActor; }
      set { _uidActor = value; }
    }
    /// <summary>
    /// Score is signed, so under this format a value such as -3 costs ten bytes on the wire, where
    /// a ZigZag format would use one.
    /// </summary>
    [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"Score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Score
    {
      get { return _Score; }
      set { _Score = value; }
    }

    /// <summary>
    /// Starts null; the library fills it only when an incoming message carries tags this class does
    /// not declare, and writes those bytes back out when serializing.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// As an explicit interface implementation this stays off the public surface;
    /// Extensible.GetExtensionObject allocates the backing store on first use only when
    /// createIfMissing is true.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// - 游戏广播
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "BroadcastUpdateArrest")]
  public class BroadcastUpdateArrest : global::ProtoBuf.IExtensible
  {
    public BroadcastUpdateArrest() {}
    
    private int _RoomID;
    private ulong _SceneID;
    private ulong _uidActor;
    /// <summary>
    /// A second unsigned 64-bit id beside uidActor; both are required, so a zero id still appears
    /// on the wire.
    /// </summary>
    private ulong _uidArrested;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"RoomID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int RoomID
    {
      get { return _RoomID; }
      set { _RoomID = value; }
    }
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"SceneID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong SceneID
    {
      get { return _SceneID; }
      set { _SceneID = value; }
    }
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"uidActor", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong uidActor
    {
      get { return _uidActor; }
      set { _uidActor = value; }
    }
    [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"uidArrested", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong uidArrested
    {
      get { return _uidArrested; }
      set { _uidArrested = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Element type of PshGameOver.ScoreList; its tags start at 2, and every field is required, so an
  /// entry with all counters at zero is still written in full.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "PlayerScore")]
  public class PlayerScore : global::ProtoBuf.IExtensible
  {
    public PlayerScore() {}
    
    private ulong _uidActor;
    private int _Score;
    private int _ArrestNum;
    private int _UnderArrestNum;
    private int _Gold;
    private int _Exp;
    private int _Learning;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"uidActor", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong uidActor
    {
      get { return _uidActor; }
      set { _uidActor = value; }
    }
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"Score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Score
    {
      get { return _Score; }
      set { _Score = value; }
    }
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"ArrestNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ArrestNum
    {
      get { return _ArrestNum; }
      set { _ArrestNum = value; }
    }
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"UnderArrestNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int UnderArrestNum
    {
      get { return _UnderArrestNum; }
      set { _UnderArrestNum = value; }
    }
    [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"Gold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Gold
    {
      get { return _Gold; }
      set { _Gold = value; }
    }
    [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"Exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Exp
    {
      get { return _Exp; }
      set { _Exp = value; }
    }
    [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"Learning", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Learning
    {
      get { return _Learning; }
      set { _Learning = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// - 游戏结束
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "PshGameOver")]
  public class PshGameOver : global::ProtoBuf.IExtensible
  {
    public PshGameOver() {}
    
    private int _RoomID;
    private ulong _SceneID;
    private int _CatScore;
    private int _MouseScore;
    /// <summary>
    /// Readonly and created with the instance, so ScoreList is never null; protobuf-net adds
    /// decoded entries to this same list, so reading into an instance that already holds entries
    /// appends to them rather than replacing them.
    /// </summary>
    private readonly global::System.Collections.Generic.List<PlayerScore> _ScoreList = new global::System.Collections.Generic.List<PlayerScore>();
    private int _Gold;
    private int _Exp;
    /// <summary>
    /// Travels as the varint of the enum's numeric value under TwosComplement.
    /// </summary>
    private FuBenTeamType _winTeamType;
    private bool _IsTie;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"RoomID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int RoomID
    {
      get { return _RoomID; }
      set { _RoomID = value; }
    }
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"SceneID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong SceneID
    {
      get { return _SceneID; }
      set { _SceneID = value; }
    }
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"CatScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int CatScore
    {
      get { return _CatScore; }
      set { _CatScore = value; }
    }
    [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"MouseScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int MouseScore
    {
      get { return _MouseScore; }
      set { _MouseScore = value; }
    }
    [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"Gold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Gold
    {
      get { return _Gold; }
      set { _Gold = value; }
    }
    [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"Exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Exp
    {
      get { return _Exp; }
      set { _Exp = value; }
    }
    [global::ProtoBuf.ProtoMember(9, IsRequired = true, Name=@"winTeamType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public FuBenTeamType winTeamType
    {
      get { return _winTeamType; }
      set { _winTeamType = value; }
    }
    /// <summary>
    /// Has no setter and is not required: each PlayerScore goes out as its own length-delimited
    /// entry under tag 10, and an empty list writes nothing.
    /// </summary>
    [global::ProtoBuf.ProtoMember(10, Name=@"ScoreList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<PlayerScore> ScoreList
    {
      get { return _ScoreList; }
    }
  
    /// <summary>
    /// Default format writes a bool as a one-byte varint, 0 or 1; being required, a false IsTie is
    /// still sent.
    /// </summary>
    [global::ProtoBuf.ProtoMember(11, IsRequired = true, Name=@"IsTie", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool IsTie
    {
      get { return _IsTie; }
      set { _IsTie = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// - NPC事件
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "ReqTriggerEvent")]
  public class ReqTriggerEvent : global::ProtoBuf.IExtensible
  {
    public ReqTriggerEvent() {}
    
    private int _RoomID;
    private ulong _SceneID;
    private ulong _uidNpc;
    private ulong _uidActor;
    /// <summary>
    /// Initialised to the same default(int) that the DefaultValue attribute names, so a new
    /// instance and a message that omits tag 7 agree.
    /// </summary>
    private int _param = default(int);
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"RoomID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int RoomID
    {
      get { return _RoomID; }
      set { _RoomID = value; }
    }
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"SceneID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong SceneID
    {
      get { return _SceneID; }
      set { _SceneID = value; }
    }
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"uidNpc", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong uidNpc
    {
      get { return _uidNpc; }
      set { _uidNpc = value; }
    }
    [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"uidActor", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong uidActor
    {
      get { return _uidActor; }
      set { _uidActor = value; }
    }
    /// <summary>
    /// Optional with default 0: protobuf-net skips param when it equals 0, so a receiver cannot
    /// tell an explicit 0 from an absent field. For example, param = 0 adds no bytes, and param = 2
    /// adds a tag byte and one value byte.
    /// </summary>
    [global::System.ComponentModel.DefaultValue(default(int))]
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"param", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int param
    {
      get { return _param; }
      set { _param = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "ResTriggerEvent")]
  public class ResTriggerEvent : global::ProtoBuf.IExtensible
  {
    public ResTriggerEvent() {}

    /// <summary>
    /// Wire values are fixed by ProtoEnum Value, and no member has value 3, so the codes run 0, 1,
    /// 2, 4, 5, 6, 7; a new code must take an unused number rather than renumber these.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = "enRetCode")]
    public enum enRetCode
    {
            
      [global::ProtoBuf.ProtoEnum(Name = "enRetCode_OK", Value = 0)]
      enRetCode_OK = 0,
            
      [global::ProtoBuf.ProtoEnum(Name = "enRetCode_Fail", Value = 1)]
      enRetCode_Fail = 1,
            
      [global::ProtoBuf.ProtoEnum(Name = "enRetCode_NoRoom", Value = 2)]
      enRetCode_NoRoom = 2,
            
      [global::ProtoBuf.ProtoEnum(Name = "enRetCode_GameOver", Value = 4)]
      enRetCode_GameOver = 4,
            
      [global::ProtoBuf.ProtoEnum(Name = "enRetCode_LootLimit", Value = 5)]
      enRetCode_LootLimit = 5,
            
      [global::ProtoBuf.ProtoEnum(Name = "enRetCode_NoNpc", Value = 6)]
      enRetCode_NoNpc = 6,
            
      [global::ProtoBuf.ProtoEnum(Name = "enRetCode_SkillPropLimit", Value = 7)]
      enRetCode_SkillPropLimit = 7
    }
    
    /// <summary>
    /// A new instance holds enRetCode_OK (0) until set, and because the field is required that 0 is
    /// written.
    /// </summary>
    private ResTriggerEvent.enRetCode _iRet;
    private int _RoomID;
    private ulong _SceneID;
    private ulong _uidNpc;
    private ulong _uidActor;
    private bool _hasAward;
    /// <summary>
    /// Tag 1 comes before the tags 3 to 6 that mirror ReqTriggerEvent; tag 2 is unused.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"iRet", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ResTriggerEvent.enRetCode iRet
    {
      get { return _iRet; }
      set { _iRet = value; }
    }
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"RoomID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int RoomID
    {
      get { return _RoomID; }
      set { _RoomID = value; }
    }
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"SceneID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong SceneID
    {
      get { return _SceneID; }
      set { _SceneID = value; }
    }
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"uidNpc", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong uidNpc
    {
      get { return _uidNpc; }
      set { _uidNpc = value; }
    }
    [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"uidActor", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong uidActor
    {
      get { return _uidActor; }
      set { _uidActor = value; }
    }
    /// <summary>
    /// This flag is separate from iRet and is always written, even when false.
    /// </summary>
    [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"hasAward", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool hasAward
    {
      get { return _hasAward; }
      set { _hasAward = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "PshEventAward")]
  public class PshEventAward : global::ProtoBuf.IExtensible
  {
    public PshEventAward() {}

    /// <summary>
    /// Values start at 1, so default(enAwardType) is 0, which no member names. A new PshEventAward
    /// therefore holds 0 in awardType until it is set, and because that field is required the 0 is
    /// written.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = "enAwardType")]
    public enum enAwardType
    {
            
      [global::ProtoBuf.ProtoEnum(Name = "enAwardType_Gold", Value = 1)]
      enAwardType_Gold = 1,
            
      [global::ProtoBuf.ProtoEnum(Name = "enAwardType_Exp", Value = 2)]
      enAwardType_Exp = 2,
            
      [global::ProtoBuf.ProtoEnum(Name = "enAwardType_Vitality", Value = 3)]
      enAwardType_Vitality = 3,
            
      [global::ProtoBuf.ProtoEnum(Name = "enAwardType_Learning", Value = 4)]
      enAwardType_Learning = 4,
            
      [global::ProtoBuf.ProtoEnum(Name = "enAwardType_SkillProp", Value = 5)]
      enAwardType_SkillProp = 5,
            
      [global::ProtoBuf.ProtoEnum(Name = "enAwardType_FuncProp", Value = 6)]
      enAwardType_FuncProp = 6,
            
      [global::ProtoBuf.ProtoEnum(Name = "enAwardType_Debris", Value = 7)]
      enAwardType_Debris = 7,
            
      [global::ProtoBuf.ProtoEnum(Name = "enAwardType_Build", Value = 8)]
      enAwardType_Build = 8,
            
      [global::ProtoBuf.ProtoEnum(Name = "enAwardType_Fashion", Value = 9)]
      enAwardType_Fashion = 9,
            
      [global::ProtoBuf.ProtoEnum(Name = "enAwardType_Score", Value = 10)]
      enAwardType_Score = 10,
            
      [global::ProtoBuf.ProtoEnum(Name = "enAwardType_Ttle", Value = 11)]
      enAwardType_Ttle = 11
    }
    
    private PshEventAward.enAwardType _awardType;
    /// <summary>
    /// param1 and param2 both start at 0, the value their DefaultValue attributes declare, so an
    /// unset one is left off the wire and reads back as 0.
    /// </summary>
    private int _param1 = default(int);
    private int _param2 = default(int);
    private ulong _uidNpc;
    /// <summary>
    /// Starts at default(ClientGoodsData); with DefaultValue(null) on the property, a null
    /// SkillProp is left out of the message, and a message without tag 6 leaves it at this value.
    /// </summary>
    private ClientGoodsData _SkillProp = default(ClientGoodsData);
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"awardType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public PshEventAward.enAwardType awardType
    {
      get { return _awardType; }
      set { _awardType = value; }
    }
    [global::System.ComponentModel.DefaultValue(default(int))]
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"param1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int param1
    {
      get { return _param1; }
      set { _param1 = value; }
    }
    [global::System.ComponentModel.DefaultValue(default(int))]
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"param2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int param2
    {
      get { return _param2; }
      set { _param2 = value; }
    }
    /// <summary>
    /// Required, so a zero uidNpc is still written, unlike the optional params around it.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"uidNpc", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong uidNpc
    {
      get { return _uidNpc; }
      set { _uidNpc = value; }
    }
    /// <summary>
    /// A nested message under Default format, written as a length-delimited block with tag 6 only
    /// when it is set.
    /// </summary>
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"SkillProp", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ClientGoodsData SkillProp
    {
      get { return _SkillProp; }
      set { _SkillProp = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// - 道具
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "ReqAddFuBenGoods")]
  public class ReqAddFuBenGoods : global::ProtoBuf.IExtensible
  {
    public ReqAddFuBenGoods() {}
    
    private int _RoomID;
    /// <summary>
    /// Created once and never replaced; callers fill it through the uidGoods getter.
    /// </summary>
    private readonly global::System.Collections.Generic.List<ulong> _uidGoods = new global::System.Collections.Generic.List<ulong>();
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"RoomID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int RoomID
    {
      get { return _RoomID; }
      set { _RoomID = value; }
    }
    /// <summary>
    /// Not packed: each id goes out as its own tag-4 varint, so three ids cost three tag bytes plus
    /// their varints, and an empty list adds nothing. Ids at or above 2^63 take ten bytes each.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, Name=@"uidGoods", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<ulong> uidGoods
    {
      get { return _uidGoods; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "ResAddFuBenGoods")]
  public class ResAddFuBenGoods : global::ProtoBuf.IExtensible
  {
    public ResAddFuBenGoods() {}

    [global::ProtoBuf.ProtoContract(Name = "enRetCode")]
    public enum enRetCode
    {
            
      [global::ProtoBuf.ProtoEnum(Name = "enRetCode_OK", Value = 0)]
      enRetCode_OK = 0,
            
      [global::ProtoBuf.ProtoEnum(Name = "enRetCode_Fail", Value = 1)]
      enRetCode_Fail = 1,
            
      [global::ProtoBuf.ProtoEnum(Name = "enRetCode_NoRoom", Value = 2)]
      enRetCode_NoRoom = 2,
            
      [global::ProtoBuf.ProtoEnum(Name = "enRetCode_GameStart", Value = 4)]
      enRetCode_GameStart = 4,
            
      [global::ProtoBuf.ProtoEnum(Name = "enRetCode_NoPacketGoods", Value = 5)]
      enRetCode_NoPacketGoods = 5,
            
      [global::ProtoBuf.ProtoEnum(Name = "enRetCode_NoSpace", Value = 6)]
      enRetCode_NoSpace = 6
    }
    
    /// <summary>
    /// A new instance holds enRetCode_OK (0), and because the field is required that value is
    /// written.
    /// </summary>
    private ResAddFuBenGoods.enRetCode _iRet;
    private int _RoomID;
    private readonly global::System.Collections.Generic.List<ulong> _uidGoods = new global::System.Collections.Generic.List<ulong>();
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"iRet", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ResAddFuBenGoods.enRetCode iRet
    {
      get { return _iRet; }
      set { _iRet = value; }
    }
    /// <summary>
    /// Unlike in ReqAddFuBenGoods, RoomID is optional here: a RoomID of 0 is not written and reads
    /// back as 0.
    /// </summary>
    [global::System.ComponentModel.DefaultValue(default(int))]
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"RoomID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int RoomID
    {
      get { return _RoomID; }
      set { _RoomID = value; }
    }
    /// <summary>
    /// Same tag and encoding as ReqAddFuBenGoods.uidGoods, so the id list has one wire form in both
    /// messages.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, Name=@"uidGoods", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<ulong> uidGoods
    {
      get { return _uidGoods; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Carries a single required ulong at tag 4, where ReqAddFuBenGoods carries a list under the same
  /// tag.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "ReqRemoveFuBenGoods")]
  public class ReqRemoveFuBenGoods : global::ProtoBuf.IExtensible
  {
    public ReqRemoveFuBenGoods() {}
    
    private int _RoomID;
    private ulong _uidGoods;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"RoomID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int RoomID
    {
      get { return _RoomID; }
      set { _RoomID = value; }
    }
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"uidGoods", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong uidGoods
    {
      get { return _uidGoods; }
      set { _uidGoods = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "ResRemoveFuBenGoods")]
  public class ResRemoveFuBenGoods : global::ProtoBuf.IExtensible
  {
    public ResRemoveFuBenGoods() {}

    /// <summary>
    /// Each Res class declares its own nested enRetCode, so a value from one cannot be assigned to
    /// another without a cast, even where names and numbers match, as they do here for 0, 1, 2 and
    /// 4.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = "enRetCode")]
    public enum enRetCode
    {
            
      [global::ProtoBuf.ProtoEnum(Name = "enRetCode_OK", Value = 0)]
      enRetCode_OK = 0,
            
      [global::ProtoBuf.ProtoEnum(Name = "enRetCode_Fail", Value = 1)]
      enRetCode_Fail = 1,
            
      [global::ProtoBuf.ProtoEnum(Name = "enRetCode_NoRoom", Value = 2)]
      enRetCode_NoRoom = 2,
            
      [global::ProtoBuf.ProtoEnum(Name = "enRetCode_GameStart", Value = 4)]
      enRetCode_GameStart = 4,
            
      [global::ProtoBuf.ProtoEnum(Name = "enRetCode_NoGoods", Value = 5)]
      enRetCode_NoGoods = 5,
            
      [global::ProtoBuf.ProtoEnum(Name = "enRetCode_NoPacketSpace", Value = 6)]
      enRetCode_NoPacketSpace = 6
    }
    
    private ResRemoveFuBenGoods.enRetCode _iRet;
    private int _RoomID;
    private ulong _uidGoods;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"iRet", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ResRemoveFuBenGoods.enRetCode iRet
    {
      get { return _iRet; }
      set { _iRet = value; }
    }
    /// <summary>
    /// Optional like the RoomID in ResAddFuBenGoods: a zero is not written and reads back as 0.
    /// </summary>
    [global::System.ComponentModel.DefaultValue(default(int))]
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"RoomID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int RoomID
    {
      get { return _RoomID; }
      set { _RoomID = value; }
    }
    [global::System.ComponentModel.DefaultValue(0F)]
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"uidGoods", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong uidGoods
    {
      get { return _uidGoods; }
      set { _uidGoods = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Two required fields at tags 3 and 4; ResKickingPlayer repeats both under the same tags after
  /// its iRet.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "ReqKickingPlayer")]
  public class ReqKickingPlayer : global::ProtoBuf.IExtensible
  {
    public ReqKickingPlayer() {}
    
    private int _RoomID;
    private ulong _uidActor;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"RoomID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int RoomID
    {
      get { return _RoomID; }
      set { _RoomID = value; }
    }
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"uidActor", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong uidActor
    {
      get { return _uidActor; }
      set { _uidActor = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "ResKickingPlayer")]
  public class ResKickingPlayer : global::ProtoBuf.IExtensible
  {
    public ResKickingPlayer() {}

    /// <summary>
    /// Values 0, 1, 2 and 4 match the other enRetCode sets in this file; 5 to 7 belong to this
    /// message only.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = "enRetCode")]
    public enum enRetCode
    {
            
      [global::ProtoBuf.ProtoEnum(Name = "enRetCode_OK", Value = 0)]
      enRetCode_OK = 0,
            
      [global::ProtoBuf.ProtoEnum(Name = "enRetCode_Fail", Value = 1)]
      enRetCode_Fail = 1,
            
      [global::ProtoBuf.ProtoEnum(Name = "enRetCode_NoRoom", Value = 2)]
      enRetCode_NoRoom = 2,
            
      [global::ProtoBuf.ProtoEnum(Name = "enRetCode_GameStart", Value = 4)]
      enRetCode_GameStart = 4,
            
      [global::ProtoBuf.ProtoEnum(Name = "enRetCode_NoOwner", Value = 5)]
      enRetCode_NoOwner = 5,
            
      [global::ProtoBuf.ProtoEnum(Name = "enRetCode_NoPlayer", Value = 6)]
      enRetCode_NoPlayer = 6,
            
      [global::ProtoBuf.ProtoEnum(Name = "enRetCode_PlayerReady", Value = 7)]
      enRetCode_PlayerReady = 7
    }
    
    private ResKickingPlayer.enRetCode _iRet;
    private int _RoomID;
    private ulong _uidActor;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"iRet", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ResKickingPlayer.enRetCode iRet
    {
      get { return _iRet; }
      set { _iRet = value; }
    }
    /// <summary>
    /// RoomID is required here, unlike in the goods replies, so a zero is still written.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"RoomID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int RoomID
    {
      get { return _RoomID; }
      set { _RoomID = value; }
    }
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"uidActor", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
  /// Unlike the other messages, its tags start at 1: RoomID and SceneID sit at tags 1 and 2 here,
  /// not the 3 and 4 they use elsewhere.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "ReqUserFuBenSkillProp")]
  public class ReqUserFuBenSkillProp : global::ProtoBuf.IExtensible
  {
    public ReqUserFuBenSkillProp() {}
    
    private int _RoomID;
    private ulong _SceneID;
    /// <summary>
    /// Starts null; nothing in this class creates a FuBenSkillPropInfo, so the caller assigns one.
    /// </summary>
    private FuBenSkillPropInfo _itemInfo;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"RoomID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int RoomID
    {
      get { return _RoomID; }
      set { _RoomID = value; }
    }
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"SceneID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong SceneID
    {
      get { return _SceneID; }
      set { _SceneID = value; }
    }
    /// <summary>
    /// Written as a nested length-delimited message under tag 3.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"itemInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public FuBenSkillPropInfo itemInfo
    {
      get { return _itemInfo; }
      set { _itemInfo = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
