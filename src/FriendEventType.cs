/// <summary>
/// Event IDs in the 1600xx range for showing, clearing and resetting friend lists.
/// </summary>
public class FriendEventType
{
    //请求数据成功以后展示好友信息
    public const int EVENT_CLIENT_TO_SHOW_INFO = 160001;
    //清空页签下原有的列表信息
    public const int EVENT_CLIENT_TO_CLEAR_CONTENT = 160002;
    //还原初始信息
    public const int EVENT_CLIENT_TO_REVERT = 160003;
}
