/*
 * One page of mails, with flags telling whether previous and next pages exist.
 */
using System.Collections.Generic;
using torvatra;

public class MailEventData
{
    public bool IsPresioue;
    public bool IsNext;

    public List<EmailInfo> listData;
}
