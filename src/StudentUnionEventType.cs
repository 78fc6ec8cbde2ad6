/// <summary>
/// Event IDs in the 2000xx range for the student union: creation, the main panel, the member list
/// and log, join applications, tasks and the weekly ranking.
/// </summary>
public class StudentUnionEventType
{
    //成功建立学生会
    public const int EVENT_CLIENT_TO_COMPLETE_CREATE = 200001; 
    //请求学生会的主面板信息显示
    public const int EVENT_CLIENT_TO_GET_MAININFO = 200002;
    //请求获取学生会成员列表
    public const int EVENT_CLIENT_TO_GET_MEMBER_LIST = 200003;
    //请求获取成员操作日志需要重新显示数据
    public const int EVENT_CLIENT_TO_GET_MEMBER_LOG = 200004;
    //请求获取申请加入学生会的列表
    public const int EVENT_CLIENT_TO_SHOW_APPLY_LIST = 200005;
    //请求获取学生会任务列表数据
    public const int EVENT_CLIENT_TO_SHOW_TASK_LIST = 200006;
    //学生会排行榜显示
    public const int EVENT_CLIENT_TO_SHOW_RANKOFWEEK_LIST = 200007;
}
