using SLua;

//大厅中用到的消息类型
[CustomLuaClass]
public class LobbyEventType
{
    /// <remarks>
    /// 进入大厅
    /// </remarks>
    public const int EVENT_CLIENT_TO_CLIENT_ENTER_LOBBY = 120001;
    /// <remarks>
    /// 更新房间列表
    /// </remarks>
    public const int EVENT_CLIENT_TO_CLIENT_UPDATE_ROOMLIST = 120002;
    /// <remarks>
    /// 更新房间人数
    /// </remarks>
    public const int EVENT_CLIENT_TO_CLIENT_UPDATE_PLAYERNUM = 120003;
    /// <remarks>
    /// 替换房间
    /// </remarks>
    public const int EVENT_CLIENT_TO_CLIENT_REPLACE_ROOM = 120004;
    /// <remarks>
    /// 创建房间
    /// </remarks>
    public const int EVENT_CLIENT_TO_CLIENT_CREATE_ROOM = 120005;
    /// <remarks>
    /// 寻找房间
    /// </remarks>
    public const int EVENT_CLIENT_TO_CLIENT_FIND_ROOM = 120006;

    /// <remarks>
    /// 进入房间
    /// </remarks>
    public const int EVENT_CLIENT_TO_CLIENT_ENTER_ROOM = 120007;
    /// <remarks>
    /// 玩家自己准备
    /// </remarks>
    public const int EVENT_CLIENT_TO_CLIENT_PLAYER_READY = 120008;
    /// <remarks>
    /// 玩家自己取消准备
    /// </remarks>
    public const int EVENT_CLIENT_TO_CLIENT_PLAYER_CANCEL_READY = 120009;
    /// <remarks>
    /// 房主主动踢出玩家
    /// </remarks>
    public const int EVENT_CLIENT_TO_CLIENT_KICKING_PLAYER = 120010;
    /// <remarks>
    /// 切换队伍
    /// </remarks>
    public const int EVENT_CLIENT_TO_CLIENT_CHANGE_TEAM = 120011;
    /// <summary>
    /// 房间里有其他玩家进入
    /// </summary>
    public const int EVENT_CLIENT_TO_CLIENT_OTHER_ENTER = 120012;
    /// <summary>
    /// 房间里有其他玩家退出
    /// </summary>
    public const int EVENT_CLIENT_TO_CLIENT_OTHER_EXIT = 120013;
    /// <summary>
    /// 其他玩家点击准备
    /// </summary>
    public const int EVENT_CLIENT_TO_CLIENT_OTHER_READY = 120014;
    /// <summary>
    /// 其他玩家点击取消准备
    /// </summary>
    public const int EVENT_CLIENT_TO_CLIENT_OTHER_CANCEL_READY = 120015;
    /// <summary>
    /// 其他玩家切换队伍
    /// </summary>
    public const int EVENT_CLIENT_TO_CLIENT_OTHER_CHANGE_TEAM = 120016;

    /// <summary>
    /// 开始游戏
    /// </summary>
    public const int EVENT_CLIENT_TO_CLIENT_START_GAME = 120018;
    /// <summary>
    /// 锁坐位
    /// </summary>
    public const int EVENT_CLIENT_TO_CLIENT_LOCKSEAT = 120019;
    /// <summary>
    /// 解锁坐位
    /// </summary>
    public const int EVENT_CLIENT_TO_CLIENT_UNLOCKSEAT = 120020;
    /// <summary>
    /// 房间变更地图
    /// </summary>
    public const int EVENT_CLIENT_TO_CLIENT_CHANGE_MAP = 120021;
}
