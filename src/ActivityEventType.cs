/// <summary>
/// Activity codes use the 180000 block, currently with one event.
/// </summary>
public class ActivityEventType
{
    /// <summary>
    /// 配置活动列表
    /// </summary>
    public const int EVENT_CLIENT_TO_INIT_ACTIVITYLIST = 180001;
}
