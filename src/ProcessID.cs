/// <summary>
/// StudentUnionManager events the union panels listen for, with StudentUnionEventType's numbers.
/// </summary>
public class ProcessID
{
    //学生会成员列表
    public const int _CMD_RES_ONLINE_MEMBER_LIST = StudentUnionEventType.EVENT_CLIENT_TO_GET_MEMBER_LIST;
    //学生会任务列表
    public const int _CMD_RES_TASK_LIST_OF_UNION = StudentUnionEventType.EVENT_CLIENT_TO_SHOW_TASK_LIST;
    //学生会周排行
    public const int _CMD_RES_RANK_LIST_OF_WEEK = StudentUnionEventType.EVENT_CLIENT_TO_SHOW_RANKOFWEEK_LIST;
}
