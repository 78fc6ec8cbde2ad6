namespace DmSystemMail
{
    /// <summary>
    /// MailManager events the mail panel listens for, with MailEventType's numbers: a mail page
    /// arrived, and the unread count changed (intData is a MailTypeSign).
    /// </summary>
    public enum SystemMailEventId
    {
        MAIL_SHOW_LIST = MailEventType.EVENT_CLIENT_TO_SHOW_MAIL_LIST,
        MAIL_UPDATE_UNREADNUM = MailEventType.EVENT_CLIENT_TO_REFRESH_UNREAD_NUMBER,
    }

    /// <summary>
    /// What an unread-count event carries, with the RefreshUnreadType numbers MailManager puts in
    /// intData: the mailbox info reply, a pushed update, one mail read, mails deleted or emptied.
    /// </summary>
    public class MailTypeSign
    {
        public const int TYPE_INIT = RefreshUnreadType.ResGetMailInfo;
        public const int TYPE_ADD = RefreshUnreadType.PshUpdateMailInfo;
        public const int TYPE_READ = RefreshUnreadType.SubtractUnread;
        public const int TYPE_DELETE = RefreshUnreadType.SubtractUnreadAndAllcount;
    }

    /// <summary>
    /// Pages to ask MailManager.ReqMailList for (pages start at 1).
    /// </summary>
    public class MailMethod
    {
        /// <summary>
        /// The first page, which opening the mailbox loads.
        /// </summary>
        public const int APPEND = 1;
    }
}
