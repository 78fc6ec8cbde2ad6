/// <summary>
/// Event IDs for showing leaderboard data and clearing the tab's list.
/// </summary>
public class RankEventType{
    //请求数据成功以后展示排行榜信息
    public const int EVENT_CLIENT_TO_SHOW_RANKINFO = 150001; 
    //清空页签下原有的列表信息
    public const int EVENT_CLIENT_TO_CLEAR_CONTENT = 150002;
}
