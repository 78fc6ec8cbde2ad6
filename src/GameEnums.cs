/// <summary>
/// Shared enumerations for teams, actors, buffs, skills, game states and UI alignment. Most count
/// up from 0, while a few are bit flags or numbered in blocks so that values can be combined or
/// grouped by range.
/// </summary>
public enum ACTIONOBJECT
{
    DIFFERENT_TEAM = 0,
    SAME_TEAM = 1,
    ALL_TEAM = 2,
}

public enum ACTOR_TYPE
{
    ACTOR_HERO = 0,
    ACTOR_PLAYER = 1,
    ACTOR_AI = 2,
}

public enum ATTACK_TYPE
{
    NEAR = 0,
    FAR = 1,
}

public enum BUFFER_STATE
{
    BEGIN = 0,
    END = 1,
}

public enum BUFFER_TYPE
{
    ICE = 0,
    FIRE = 1,
    PROTECT = 2,
    HP_BUFFER = 3,
    HALO_BUFFER = 4,
    CYCLICITY_BUFFER = 5,
}

public enum CAREER_TYPE
{
    SOLDIER = 0,
    ARCHER = 1,
    MAGICIAN = 2,
    FARMER = 3,
    PASTOR = 4,
    PEOPLE = 5,
    CHICKEN = 6,
    /// <summary>
    /// COUNT is 7, equal to the number of careers above it, so it can size per-career arrays.
    /// </summary>
    COUNT = 7,
}

public enum CONSTRUCTABLE_BUILDING_STATE_TYPE
{
    IDLE_STATE = 0,
    UNFINISH_STATE = 1,
    FINISH_STATE = 2,
    DAMAGE_STATE = 3,
}

public enum CatState
{
    wait = 0,
    start = 1,
    move = 2,
    overMove = 3,
    detect = 4,
    pursue = 5,
    catchMouse = 6,
    over = 7,
}

/// <summary>
/// Every member after Invalid is a distinct power of two, so modes can be OR-ed together;
/// Attack|Defence is 6, and 6 &amp; Defence is non-zero.
/// </summary>
public enum CollisionMode
{
    Invalid = 0,
    Common = 1,
    Attack = 2,
    Defence = 4,
    Throw = 8,
    AttackThrow = 16,
}

public enum Damage_Source
{
    Damage_Source_Attack = 0,
    Damage_Source_Skill = 1,
}

public enum DialogClicked_Code
{
    Confirm = 0,
    Cancel = 1,
}

public enum DmViewType
{
    DVT_Default = 0,
    DVT_Building = 1,
    DVT_Creature = 2,
}

public enum EnterLobbyType
{
    EnterType_None = 0,
    EnterType_Quit_Room = 1,
    EnterType_Back_Room = 2,
    EnterType_SingleBack = 3,
}

public enum GAME_MODE_TYPE
{
    GAMEMDOE_STANDALONE = 0,
    GAMEMDOE_DAILY = 1,
}

/// <summary>
/// The values skip 3, so Phase_EnterRoom is 4 and the phases are not a contiguous range.
/// </summary>
public enum GameLobbyPhase
{
    Phase_NoEnter = 0,
    Phase_ChoseMode = 1,
    Phase_ChoseRoom = 2,
    Phase_EnterRoom = 4,
    Phase_SingleMode = 5,
}

/// <summary>
/// Values come in blocks: 1–8, 101–106, then 1001–1005 for EZ and 2001–2006 for BLITZ. Integer
/// division by 1000 separates them: 2004 / 1000 = 2 (BLITZ), 1003 / 1000 = 1 (EZ), and 106 / 1000 =
/// 0.
/// </summary>
public enum HBO_TYPE
{
    INVALID = 0,
    NEAR_ATTACK = 1,
    FAR_ATTACK = 2,
    LIGHT_SHOCK = 3,
    LIGHT_BLESS = 4,
    METEORITE = 5,
    HALO = 6,
    TOWER = 7,
    ANGLEBLESS = 8,
    FLASH = 101,
    IGNITE = 102,
    INC_BLOOD = 103,
    GO_BACK = 104,
    WEAKEN = 105,
    ADD_BUFF = 106,
    EZ_Q = 1001,
    EZ_W = 1002,
    EZ_E = 1003,
    EZ_R = 1004,
    EZ_P = 1005,
    BLITZ_Q = 2001,
    BLITZ_W = 2002,
    BLITZ_E = 2003,
    BLITZ_R = 2004,
    BLITZ_P = 2005,
    BLITZ_RP = 2006,
}

public enum HERO_TYPE
{
    PALADIN_HERO = 0,
}

public enum LIVE_STATE
{
    ALIVE = 0,
    DEAD = 1,
}

public enum MouseState
{
    start = 0,
    movingToChange = 1,
    movingToHide = 4,
    hided = 5,
    catched = 6,
}

public enum PICKUP_STATE
{
    NOCARRYING = 0,
    CARRYING = 1,
}

public enum PLAYER_TEAM
{
    NO_TEAM = 0,
    RED = 1,
    BLUE = 2,
}

/// <summary>
/// The location bits 1, 2 and 4 make S_NO_CARRYING_MASK (7), the side bits 8 and 16 make
/// S_CARRYING_MASK (24), and S_MASK (31) covers all five. For S_IN_THE_WAY|S_ENEMY = 20, 20 &amp;
/// 24 = 16 gives the side and 20 &amp; 7 = 4 gives the location.
/// </summary>
public enum PRINCESS_LOGIC_STATE
{
    S_INVALID = 0,
    S_IN_PRISON = 1,
    S_IN_THRONE = 2,
    S_IN_THE_WAY = 4,
    S_NO_CARRYING_MASK = 7,
    S_FRIEND = 8,
    S_ENEMY = 16,
    S_CARRYING_MASK = 24,
    S_MASK = 31,
}

public enum REST_STATE
{
    NOREST = 0,
    REST = 1,
}

public enum RedPointType
{
    NormalPoint = 0,
    VPoint = 1,
    Icon = 2,
}

public enum RolePlay
{
    mouse = 0,
    cat = 1,
    player = 2,
    AI_Cat = 3,
    AI_Mouse = 4,
    // The player's own mouse, under the names the carbon scripts use.
    Player = mouse,
    Hero = mouse,
    MouseForeceLink = mouse,
}

public enum STATEDRIVE_TRICK_STATE
{
    ACTIVE = 0,
    DEACTIVE = 1,
}

public enum TARGET_TYPE
{
    EMPTY = 0,
    POSITION = 1,
    UNIT = 2,
    DIRECTION = 3,
}

public enum TRICK_CODE
{
    TRICK_NORMAL = 0,
    TRICK_Q = 1,
    TRICK_W = 2,
    TRICK_E = 3,
}

public enum TRICK_PHASE_STATE
{
    SPELL_DELAY = 0,
    MAGIC = 1,
    SPELL_IDLE = 2,
}

public enum TRICK_RUNNING_STATE
{
    READY = 0,
    COLD = 1,
    RUNNING = 2,
}

/// <summary>
/// No member has the value 1; the values run 0, 2, 3, 4.
/// </summary>
public enum TRICK_TYPE
{
    PASSIVE = 0,
    STATEDRIVE = 2,
    INSTANTANEOUS = 3,
    PERSISTENT = 4,
}

public enum UI_Align_Type_H
{
    UI_AT_Left = 0,
    UI_AT_Right = 1,
}

public enum UI_Align_Type_V
{
    UI_AT_Top = 0,
    UI_AT_Buttom = 1,
}

/// <summary>
/// Values 0–6 match UNIT_BASE_STATE in number and name, except that 3 is SELECT here and
/// UNIT_BASE_STATE_TRICK there; SKILL104 and SKILL101 add 7 and 8.
/// </summary>
public enum UNIT_BASE_PLAY_STATE
{
    IDLE = 0,
    DEAD = 1,
    DIZZY = 2,
    SELECT = 3,
    WALK = 4,
    ATTACK = 5,
    HIT = 6,
    SKILL104 = 7,
    SKILL101 = 8,
}

public enum UNIT_BASE_STATE
{
    UNIT_BASE_STATE_IDLE = 0,
    UNIT_BASE_STATE_DEAD = 1,
    UNIT_BASE_STATE_DIZZY = 2,
    UNIT_BASE_STATE_TRICK = 3,
    UNIT_BASE_STATE_WALK = 4,
    UNIT_BASE_STATE_ATTACK = 5,
    UNIT_BASE_STATE_HIT = 6,
}
