/// <summary>
/// Event IDs in the 1700xx range for the mail list, unread count and main-city mail badge.
/// </summary>
public class MailEventType
{
    //展示邮件列表
    public const int EVENT_CLIENT_TO_SHOW_MAIL_LIST = 170001; 
    //刷新邮件的未读数量
    public const int EVENT_CLIENT_TO_REFRESH_UNREAD_NUMBER = 170002;
    //展示主城头像上的消息数量
    public const int EVENT_CLIENT_TO_SHOW_MAINCITY_MAIL_NUMBER = 170003;
}
