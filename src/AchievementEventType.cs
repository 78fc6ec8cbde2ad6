/// <summary>
/// Event IDs in the 2200xx range for achievement info, title selection and achievement lists.
/// </summary>
public class AchievementEventType
{
    //获取成就系统详细信息
    public const int EVENT_CLIENT_TO_GET_ACHIEVEMENT_INFO = 220001;
    //选择称谓
    public const int EVENT_CLIENT_TO_SELECT_TITLE = 220002;
    //获取成就任务列表
    public const int EVENT_CLIENT_TO_GET_ACHIEVEMENT_LIST = 220003;
}
