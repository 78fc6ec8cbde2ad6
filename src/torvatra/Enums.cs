/*
 * Defines the numeric codes that the torvatra types exchange through protobuf-net: return codes,
 * carbon sub-commands, game states and a set of category enums. Each enum carries a ProtoContract
 * attribute and each member a ProtoEnum attribute. In every member, the attribute's Name repeats
 * the member name and its Value repeats the C# constant, so the two numbers agree. The file holds
 * no methods or state. The serializer reads these attributes when it writes or reads a message
 * field of one of these types. Only the integer goes on the wire, so a value already used by a
 * peer has to stay fixed.
 */
using ProtoBuf;

namespace torvatra
{
  /// <summary>
  /// Every member is negative and none is zero, so default(ClientRetCode), which C# sets to 0,
  /// matches no named code and compares unequal to all of them.
  /// </summary>
  [ProtoContract(Name=@"ClientRetCode")]
    public enum ClientRetCode
    {
            
      /// <summary>
      /// Protocol buffers write a negative enum value as a sign-extended varint, so each of these
      /// codes takes ten bytes on the wire instead of one.
      /// </summary>
      [ProtoEnum(Name=@"RET_UNKNOWN_ERROR", Value=-1)]
      RET_UNKNOWN_ERROR = -1,
            
      [ProtoEnum(Name=@"RET_USER_BANED", Value=-2)]
      RET_USER_BANED = -2,
            
      [ProtoEnum(Name=@"RET_SERVER_SHUTDOWN", Value=-3)]
      RET_SERVER_SHUTDOWN = -3,
            
      [ProtoEnum(Name=@"RET_AUTH_FAILED", Value=-4)]
      RET_AUTH_FAILED = -4,
            
      [ProtoEnum(Name=@"RET_SYSTEM_BUSY", Value=-5)]
      RET_SYSTEM_BUSY = -5
    }
  
  /// <summary>
  /// The nine sub-commands run consecutively from 268435456, which is 2^28, up to 268435464, one
  /// step per member in declaration order.
  /// </summary>
  [ProtoContract(Name=@"ClientSubCmd_Carbon")]
    public enum ClientSubCmd_Carbon
    {
            
      /// <summary>
      /// A varint carries seven bits per byte, so four bytes hold only 28 bits; 268435456 needs 29,
      /// so every value here takes a five-byte varint.
      /// </summary>
      [ProtoEnum(Name=@"CMD_CARBON_CREATE_PLAYER", Value=268435456)]
      CMD_CARBON_CREATE_PLAYER = 268435456,
            
      [ProtoEnum(Name=@"CMD_CARBON_PLAYER_MOVE", Value=268435457)]
      CMD_CARBON_PLAYER_MOVE = 268435457,
            
      [ProtoEnum(Name=@"CMD_CARBON_PLAYER_REVIVE", Value=268435458)]
      CMD_CARBON_PLAYER_REVIVE = 268435458,
            
      [ProtoEnum(Name=@"CMD_CARBON_PLAYER_JUMP", Value=268435459)]
      CMD_CARBON_PLAYER_JUMP = 268435459,
            
      [ProtoEnum(Name=@"CMD_CARBON_CATCH_MOUSE", Value=268435460)]
      CMD_CARBON_CATCH_MOUSE = 268435460,
            
      [ProtoEnum(Name=@"CMD_CARBON_CAT_DETECT", Value=268435461)]
      CMD_CARBON_CAT_DETECT = 268435461,
            
      [ProtoEnum(Name=@"CMD_CARBON_BEEN_CATCH", Value=268435462)]
      CMD_CARBON_BEEN_CATCH = 268435462,
            
      [ProtoEnum(Name=@"CMD_CARBON_MOUSE_CHANGE", Value=268435463)]
      CMD_CARBON_MOUSE_CHANGE = 268435463,
            
      /// <summary>
      /// Values are written out explicitly, so reordering members changes nothing on the wire, but
      /// editing a number changes what peers receive.
      /// </summary>
      [ProtoEnum(Name=@"CMD_CARBON_ACCELERATE", Value=268435464)]
      CMD_CARBON_ACCELERATE = 268435464
    }
  
  /// <summary>
  /// Three levels numbered 0 to 2; Common is 0, so it is also what an unassigned field of this type
  /// holds.
  /// </summary>
  [ProtoContract(Name=@"TorvatraFuBenLevel")]
    public enum TorvatraFuBenLevel
    {
            
      [ProtoEnum(Name=@"TorvatraFuBenLevel_Common", Value=0)]
      TorvatraFuBenLevel_Common = 0,
            
      [ProtoEnum(Name=@"TorvatraFuBenLevel_Hard", Value=1)]
      TorvatraFuBenLevel_Hard = 1,
            
      [ProtoEnum(Name=@"TorvatraFuBenLevel_Hell", Value=2)]
      TorvatraFuBenLevel_Hell = 2
    }
  
  /// <summary>
  /// Only Cat at 0 and Mouse at 1 are named, yet C# lets any integer be cast to this type without
  /// error, so a switch over it needs a default branch.
  /// </summary>
  [ProtoContract(Name=@"FuBenTeamType")]
    public enum FuBenTeamType
    {
            
      [ProtoEnum(Name=@"FuBenTeamType_Cat", Value=0)]
      FuBenTeamType_Cat = 0,
            
      [ProtoEnum(Name=@"FuBenTeamType_Mouse", Value=1)]
      FuBenTeamType_Mouse = 1
    }
  
  /// <summary>
  /// States are numbered 0 to 10 without gaps, with GameState_Count after them.
  /// </summary>
  [ProtoContract(Name=@"GAME_STATE_TYPE")]
    public enum GAME_STATE_TYPE
    {
            
      [ProtoEnum(Name=@"GameState_Go", Value=0)]
      GameState_Go = 0,
            
      [ProtoEnum(Name=@"GameState_Login", Value=1)]
      GameState_Login = 1,
            
      [ProtoEnum(Name=@"GameState_ConnectSvr", Value=2)]
      GameState_ConnectSvr = 2,
            
      [ProtoEnum(Name=@"GameState_LoadData", Value=3)]
      GameState_LoadData = 3,
            
      [ProtoEnum(Name=@"GameState_SelectAvatar", Value=4)]
      GameState_SelectAvatar = 4,
            
      [ProtoEnum(Name=@"GameState_EnterGameServer", Value=5)]
      GameState_EnterGameServer = 5,
            
      [ProtoEnum(Name=@"GameState_MainCity", Value=6)]
      GameState_MainCity = 6,
            
      [ProtoEnum(Name=@"GameState_Lobby", Value=7)]
      GameState_Lobby = 7,
            
      [ProtoEnum(Name=@"GameState_Carbon", Value=8)]
      GameState_Carbon = 8,
            
      [ProtoEnum(Name=@"GameState_HomeLand", Value=9)]
      GameState_HomeLand = 9,
            
      [ProtoEnum(Name=@"GameState_Result", Value=10)]
      GameState_Result = 10,
            
      /// <summary>
      /// Count equals the number of states before it (Go through Result, values 0 to 10, makes 11),
      /// so it can size an array indexed by state. A new state keeps that true only if Count is
      /// renumbered to stay last.
      /// </summary>
      [ProtoEnum(Name=@"GameState_Count", Value=11)]
      GameState_Count = 11
    }
  
  /// <summary>
  /// Numbering starts at 1, so the C# default of 0 is not one of these ids.
  /// </summary>
  [ProtoContract(Name=@"GoodsPropID")]
    public enum GoodsPropID
    {
            
      [ProtoEnum(Name=@"GoodsPropID_Number", Value=1)]
      GoodsPropID_Number = 1,
            
      [ProtoEnum(Name=@"GoodsPropID_Bind", Value=2)]
      GoodsPropID_Bind = 2
    }
  
  /// <summary>
  /// Nine categories numbered 1 to 9 with no zero member, so default(enAchievementType) names none
  /// of them.
  /// </summary>
  [ProtoContract(Name=@"enAchievementType")]
    public enum enAchievementType
    {
            
      [ProtoEnum(Name=@"enAch_Grow", Value=1)]
      enAch_Grow = 1,
            
      [ProtoEnum(Name=@"enAch_Athletics", Value=2)]
      enAch_Athletics = 2,
            
      [ProtoEnum(Name=@"enAch_Family", Value=3)]
      enAch_Family = 3,
            
      [ProtoEnum(Name=@"enAch_Study", Value=4)]
      enAch_Study = 4,
            
      [ProtoEnum(Name=@"enAch_Treasure", Value=5)]
      enAch_Treasure = 5,
            
      [ProtoEnum(Name=@"enAch_Recharge", Value=6)]
      enAch_Recharge = 6,
            
      [ProtoEnum(Name=@"enAch_Social", Value=7)]
      enAch_Social = 7,
            
      [ProtoEnum(Name=@"enAch_Task", Value=8)]
      enAch_Task = 8,
            
      [ProtoEnum(Name=@"enAch_Special", Value=9)]
      enAch_Special = 9
    }
  
  /// <summary>
  /// Thirteen activity types numbered 0 to 12 without gaps; ContinueLogin holds 0 and is therefore
  /// the default of a field of this type.
  /// </summary>
  [ProtoContract(Name=@"enActivityType")]
    public enum enActivityType
    {
            
      [ProtoEnum(Name=@"enActivityType_ContinueLogin", Value=0)]
      enActivityType_ContinueLogin = 0,
            
      [ProtoEnum(Name=@"enActivityType_OpenServer", Value=1)]
      enActivityType_OpenServer = 1,
            
      [ProtoEnum(Name=@"enActivityType_SuggestBug", Value=2)]
      enActivityType_SuggestBug = 2,
            
      [ProtoEnum(Name=@"enActivityType_Recharge", Value=3)]
      enActivityType_Recharge = 3,
            
      [ProtoEnum(Name=@"enActivityType_ScoreGiveTeleCharge", Value=4)]
      enActivityType_ScoreGiveTeleCharge = 4,
            
      [ProtoEnum(Name=@"enActivityType_TorvatraRank", Value=5)]
      enActivityType_TorvatraRank = 5,
            
      [ProtoEnum(Name=@"enActivityType_LoginGiveVIP", Value=6)]
      enActivityType_LoginGiveVIP = 6,
            
      [ProtoEnum(Name=@"enActivityType_ScoreRankGiveDiamond", Value=7)]
      enActivityType_ScoreRankGiveDiamond = 7,
            
      [ProtoEnum(Name=@"enActivityType_RechargeRank", Value=8)]
      enActivityType_RechargeRank = 8,
            
      [ProtoEnum(Name=@"enActivityType_LoginGiveDiamond", Value=9)]
      enActivityType_LoginGiveDiamond = 9,
            
      [ProtoEnum(Name=@"enActivityType_AwardEveryday", Value=10)]
      enActivityType_AwardEveryday = 10,
            
      [ProtoEnum(Name=@"enActivityType_First51", Value=11)]
      enActivityType_First51 = 11,
            
      [ProtoEnum(Name=@"enActivityType_ScorePerRound", Value=12)]
      enActivityType_ScorePerRound = 12
    }
  
  /// <summary>
  /// All at 0 sits beside the four specific kinds 1 to 4, and as the zero value it is also what an
  /// unassigned field of this type holds.
  /// </summary>
  [ProtoContract(Name=@"enAuctionType")]
    public enum enAuctionType
    {
            
      [ProtoEnum(Name=@"enAuctionType_All", Value=0)]
      enAuctionType_All = 0,
            
      [ProtoEnum(Name=@"enAuctionType_Decorate", Value=1)]
      enAuctionType_Decorate = 1,
            
      [ProtoEnum(Name=@"enAuctionType_Equip", Value=2)]
      enAuctionType_Equip = 2,
            
      [ProtoEnum(Name=@"enAuctionType_Chip", Value=3)]
      enAuctionType_Chip = 3,
            
      [ProtoEnum(Name=@"enAuctionType_Other", Value=4)]
      enAuctionType_Other = 4
    }
  
  /// <summary>
  /// Same layout as the auction enum: All at 0, then five channels numbered 1 to 5.
  /// </summary>
  [ProtoContract(Name=@"enChatChannel")]
    public enum enChatChannel
    {
            
      [ProtoEnum(Name=@"enChatChannel_All", Value=0)]
      enChatChannel_All = 0,
            
      [ProtoEnum(Name=@"enChatChannel_World", Value=1)]
      enChatChannel_World = 1,
            
      [ProtoEnum(Name=@"enChatChannel_Union", Value=2)]
      enChatChannel_Union = 2,
            
      [ProtoEnum(Name=@"enChatChannel_Team", Value=3)]
      enChatChannel_Team = 3,
            
      [ProtoEnum(Name=@"enChatChannel_Private", Value=4)]
      enChatChannel_Private = 4,
            
      [ProtoEnum(Name=@"enChatChannel_Notice", Value=5)]
      enChatChannel_Notice = 5
    }
  
  /// <summary>
  /// Two values only, normal at 0 and good at 1.
  /// </summary>
  [ProtoContract(Name=@"enExploreType")]
    public enum enExploreType
    {
            
      [ProtoEnum(Name=@"enExploreType_normal", Value=0)]
      enExploreType_normal = 0,
            
      [ProtoEnum(Name=@"enExploreType_good", Value=1)]
      enExploreType_good = 1
    }
  
  /// <summary>
  /// Numbered 1 to 4, with no member at 0.
  /// </summary>
  [ProtoContract(Name=@"enLearningPropID")]
    public enum enLearningPropID
    {
            
      [ProtoEnum(Name=@"enLearningPropID_Readed", Value=1)]
      enLearningPropID_Readed = 1,
            
      [ProtoEnum(Name=@"enLearningPropID_GoldCanGet", Value=2)]
      enLearningPropID_GoldCanGet = 2,
            
      [ProtoEnum(Name=@"enLearningPropID_IsStore", Value=3)]
      enLearningPropID_IsStore = 3,
            
      [ProtoEnum(Name=@"enLearningPropID_ReadFinish", Value=4)]
      enLearningPropID_ReadFinish = 4
    }
  
  /// <summary>
  /// Three money kinds numbered 1 to 3; no member has the value 0, so an unassigned field matches
  /// none.
  /// </summary>
  [ProtoContract(Name=@"enMoneyType")]
    public enum enMoneyType
    {
            
      [ProtoEnum(Name=@"enMoneyType_Gold", Value=1)]
      enMoneyType_Gold = 1,
            
      [ProtoEnum(Name=@"enMoneyType_Ticket", Value=2)]
      enMoneyType_Ticket = 2,
            
      [ProtoEnum(Name=@"enMoneyType_Lively", Value=3)]
      enMoneyType_Lively = 3
    }
  
  /// <summary>
  /// Member names are the platform names in the spelling shown, Android at 0 and iphone at 1, and
  /// ProtoEnum repeats that spelling.
  /// </summary>
  [ProtoContract(Name=@"enPlatform")]
    public enum enPlatform
    {
            
      [ProtoEnum(Name=@"Android", Value=0)]
      Android = 0,
            
      [ProtoEnum(Name=@"iphone", Value=1)]
      iphone = 1
    }
  
  /// <summary>
  /// Female is 0, so it is the value a field of this type holds before anything is assigned.
  /// </summary>
  [ProtoContract(Name=@"enSexType")]
    public enum enSexType
    {
            
      [ProtoEnum(Name=@"enSexType_Female", Value=0)]
      enSexType_Female = 0,
            
      [ProtoEnum(Name=@"enSexType_Male", Value=1)]
      enSexType_Male = 1
    }
  
  /// <summary>
  /// Server at 0, User at 1.
  /// </summary>
  [ProtoContract(Name=@"enTargetType")]
    public enum enTargetType
    {
            
      [ProtoEnum(Name=@"enTargetType_Server", Value=0)]
      enTargetType_Server = 0,
            
      [ProtoEnum(Name=@"enTargetType_User", Value=1)]
      enTargetType_User = 1
    }
  
  /// <summary>
  /// Task classes start at 1, so 0 matches none of them.
  /// </summary>
  [ProtoContract(Name=@"enTaskClass")]
    public enum enTaskClass
    {
            
      [ProtoEnum(Name=@"enTaskClass_Everyday", Value=1)]
      enTaskClass_Everyday = 1,
            
      [ProtoEnum(Name=@"enTaskClass_Main", Value=2)]
      enTaskClass_Main = 2,
            
      [ProtoEnum(Name=@"enTaskClass_Branch", Value=3)]
      enTaskClass_Branch = 3
    }
  
  /// <summary>
  /// Four task states numbered 0 to 3 in declaration order, with Unopened at 0 as the default.
  /// </summary>
  [ProtoContract(Name=@"enTaskState")]
    public enum enTaskState
    {
            
      [ProtoEnum(Name=@"enTaskState_Unopened", Value=0)]
      enTaskState_Unopened = 0,
            
      [ProtoEnum(Name=@"enTaskState_Open", Value=1)]
      enTaskState_Open = 1,
            
      [ProtoEnum(Name=@"enTaskState_Finished", Value=2)]
      enTaskState_Finished = 2,
            
      [ProtoEnum(Name=@"enTaskState_AwarDed", Value=3)]
      enTaskState_AwarDed = 3
    }
  
  /// <summary>
  /// Thing types numbered 1 to 3, none at 0.
  /// </summary>
  [ProtoContract(Name=@"enThingType")]
    public enum enThingType
    {
            
      [ProtoEnum(Name=@"enThingType_Actor", Value=1)]
      enThingType_Actor = 1,
            
      [ProtoEnum(Name=@"enThingType_NPC", Value=2)]
      enThingType_NPC = 2,
            
      [ProtoEnum(Name=@"enThingType_GOODS", Value=3)]
      enThingType_GOODS = 3
    }
  
  /// <summary>
  /// Four entries numbered 0 to 3, Building first at 0.
  /// </summary>
  [ProtoContract(Name=@"enTuJianType")]
    public enum enTuJianType
    {
            
      [ProtoEnum(Name=@"enTuJianType_Building", Value=0)]
      enTuJianType_Building = 0,
            
      [ProtoEnum(Name=@"enTuJianType_Costume", Value=1)]
      enTuJianType_Costume = 1,
            
      [ProtoEnum(Name=@"enTuJianType_Decorate", Value=2)]
      enTuJianType_Decorate = 2,
            
      [ProtoEnum(Name=@"enTuJianType_Explore", Value=3)]
      enTuJianType_Explore = 3
    }
  
  /// <summary>
  /// Six duties numbered 0 to 5 in declaration order, Chairman at 0 and Member at 5. Any comparison
  /// by value depends on these numbers staying as declared.
  /// </summary>
  [ProtoContract(Name=@"enUnionDuty")]
    public enum enUnionDuty
    {
            
      [ProtoEnum(Name=@"enUnionDuty_Chairman", Value=0)]
      enUnionDuty_Chairman = 0,
            
      [ProtoEnum(Name=@"enUnionDuty_ViceChairman", Value=1)]
      enUnionDuty_ViceChairman = 1,
            
      [ProtoEnum(Name=@"enUnionDuty_Secretary", Value=2)]
      enUnionDuty_Secretary = 2,
            
      [ProtoEnum(Name=@"enUnionDuty_Minister", Value=3)]
      enUnionDuty_Minister = 3,
            
      [ProtoEnum(Name=@"enUnionDuty_AdvancedMember", Value=4)]
      enUnionDuty_AdvancedMember = 4,
            
      [ProtoEnum(Name=@"enUnionDuty_Member", Value=5)]
      enUnionDuty_Member = 5
    }
}
