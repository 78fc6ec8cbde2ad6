/// <summary>
/// RankManager events the union list panel listens for, the same as MAIN_UI_TYPE: a rank page
/// arrived (the union ranking has intData RankType.StudentUnion), and the list is to be cleared.
/// </summary>
public class eRankOPEvent
{
    public const int CLIENT_EVT_RANK_CHANGETYPE = RankEventType.EVENT_CLIENT_TO_SHOW_RANKINFO;
    public const int CLIENT_EVT_RANK_CLEAR = RankEventType.EVENT_CLIENT_TO_CLEAR_CONTENT;
}
