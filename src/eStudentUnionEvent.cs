/// <summary>
/// StudentUnionManager events the union list panel listens for: a union search result (event
/// 150001 with intData 1, as StudentUnionManager raises it) and a union created (data: its id).
/// </summary>
public class eStudentUnionEvent
{
    public const int CLIENT_EVT_STUDENT_UNION_LIST = RankEventType.EVENT_CLIENT_TO_SHOW_RANKINFO;
    public const int CLIENT_EVT_STUDENT_UNION_CREATE_SUCCESS = StudentUnionEventType.EVENT_CLIENT_TO_COMPLETE_CREATE;
}
