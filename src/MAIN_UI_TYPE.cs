/// <summary>
/// RankManager events, with RankEventType's numbers: a rank page arrived (intData is the RankType),
/// and the current list is to be cleared.
/// </summary>
public enum MAIN_UI_TYPE
{
    MAIN_UINFO_REFRESH_RANK_INFO = RankEventType.EVENT_CLIENT_TO_SHOW_RANKINFO,
    MAIN_UINFO_CLEAR_CONTENT = RankEventType.EVENT_CLIENT_TO_CLEAR_CONTENT,
}
