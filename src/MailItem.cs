/*
 * Row in the mail list. Init builds a label from sender kind, send date and shortened title, shows
 * the attachment marker and greys read mail. Selecting the row's toggle sends a read request for
 * unread mail and raises MailCustomEvent with this mail.
 */
using System;
using torvatra;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class MailItem : MonoBehaviour
{
    public Text txt_title;
    public GameObject isAttachment;
    public Image isRead1;
    public Image isRead2;
    [HideInInspector]
    public EmailInfo info;

    public Toggle toggle;

    #region 初始化和响应
    /// <summary>
    /// 初始化
    /// </summary>
    /// <param name="info"></param>
    public void Init(EmailInfo info)
    {
        this.info = info;

        string str_type;
        // Friend presents and actor mail count as private; every other type counts as system.
        if (info.Type == EmailInfo.enEmailType.enEmailType_FriendPresent || info.Type == EmailInfo.enEmailType.enEmailType_Actor)
            str_type = "私人 ";
        else
            str_type = "系统 ";

        string str_time = UnixTime.ConvertIntDateTime(info.SendTime).ToString("MM月dd日") + "\n";
        // Titles longer than five characters are cut to five plus "...", so "Weekly reward"
        // becomes "Weekl...".
        string str_title = info.Title.Length > 5 ? info.Title.Substring(0, 5) + "..." : info.Title;
        txt_title.text = str_type + str_time + str_title;

        isAttachment.SetActive(info.attachmentList.Count > 0);
        isRead1.color = info.Readed ? Color.gray : isRead1.color;
        isRead2.color = info.Readed ? Color.gray : isRead1.color;
    }

    /// <summary>
    /// Deselecting greys both icons, so a mail that was opened looks read after the selection moves
    /// on, even before any server update.
    /// </summary>
    public void M_ValueChanged(bool isOn)
    {
        if (isOn)
        {
            //已读
            if (!info.Readed)
            {
                ReqReadMail req = new ReqReadMail();
                req.MailID = info.MailID;
                NetEngine.Instance.SendMsg((ushort)ClientCmd.CMD_REQ_READ_MAIL, req);
            }
            //详情显示
            MailCustomEvent.ExecuteShowOneMail(info);
        }
        else isRead1.color = isRead2.color = Color.gray;
    }
    #endregion
}
