/*
 * Integer codes telling which refresh of the unread-mail fields is meant; no code is defined for
 * 3.
 */
using UnityEngine;

public class RefreshUnreadType
{
    public const int ResGetMailInfo = 0;       //刷新未读消息表字段
    public const int PshUpdateMailInfo = 1;       //刷新未读消息表字段
    public const int SubtractUnread = 2;       //刷新未读消息表字段
    public const int SubtractUnreadAndAllcount = 4;       //刷新未读消息表字段
}
