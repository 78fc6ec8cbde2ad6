using SLua;

 /// <summary>
 /// Shared result codes for async work: negative means error or undefined, 0 completion, positives
 /// are progress or connection states.
 /// </summary>
 [CustomLuaClass]
public class CommonEventType
{
    /// <summary>
    /// 未定义
    /// </summary>
    public const int COMMON_EVENT_UNDEFINED     = -1000;
    /// <summary>
    /// 处理出现错误
    /// </summary>
    public const int COMMON_EVENT_ERROR         = -1;
    /// <summary>
    /// 处理完成
    /// </summary>
    public const int COMMON_EVENT_COMPLETE      = 0;
    /// <summary>
    /// 异步处理中
    /// </summary>
    public const int COMMON_EVENT_ASYNC_INVOKE  = 1;
    /// <summary>
    /// 关闭事件
    /// </summary>
    public const int COMMON_EVENT_CLOSED        = 2;
    /// <summary>
    /// 连接事件
    /// </summary>
    public const int COMMON_EVENT_CONNECTED     = 3;
    /// <summary>
    /// 数据事件
    /// </summary>
    public const int COMMON_EVENT_DATA          = 4;
    /// <summary>
    /// 结束事件
    /// </summary>
    public const int COMMON_EVENT_STOP          = 5;
}

/// <summary>
/// 玩家数据相关时间类型
/// </summary>
 [CustomLuaClass]
public class RuntimeDataEventType
{
    
    /// <summary>
    /// 玩家更新活动成功
    /// </summary>
    public const int EVENT_RDET_ACTOR_UPDATE_SUCC = 100;
    
    /// <summary>
    /// 玩家更新活动失败
    /// </summary>
    public const int EVENT_RDET_ACTOR_UPDATE_FAILED = -100;
    
    /// <summary>
    /// 玩家基础属性更新
    /// </summary>
    public const int EVENT_RDET_ACTOR_BASEDATA_UPDATE = 101;

    /// <summary>
    /// 玩家收益更新
    /// </summary>
    public const int EVENT_RDET_ACTOR_UPDATE_EARNINGS = 102; 
}

/// <summary>
/// 玩家类事件类型
/// </summary>
[CustomLuaClass]
public class PlayerEventType
{
    
    /// <summary>
    /// 玩家类的player启动了角色
    /// </summary>
    public const int EVENT_CLIENT_TO_CLIENT_PLAYER_START = 100001;

    /// <summary>
    /// 玩家类通知相关类角色已经创建已经准备好了
    /// </summary>
    public const int EVENT_CLIENT_TO_CLIENT_PLAYER_READY = 100002;

    /// <summary>
    /// 表示角色开始移动了
    /// </summary>
    public const int EVENT_CLIENT_TO_CLIENT_MOVE_START = 100003;

    /// <summary>
    /// 表示角色已经停下
    /// </summary>
    public const int EVENT_CLIENT_TO_CLIENT_MOVE_END = 100004; 
}
/// <summary>
/// actor类事件类型
/// </summary>
[CustomLuaClass]
public class ActorEventType
{
    /// <summary>
    /// actor类的武器/角色的冲击到地面
    /// </summary>
    public const int EVENT_CLIENT_TO_CLIENT_ACTOR_WEAPON_HITGROUND = 110001;
	/// <summary>
	/// Raised after the hit-ground event it follows.
	/// </summary>
	public const int EVENT_CLIENT_TO_CLIENT_ACTOR_WEAPON_HITGROUND_FINISHED = 110002;
}
