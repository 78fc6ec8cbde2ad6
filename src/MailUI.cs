/*
 * Drives the mail window: a paged inbox list, a reading pane, attachment claiming, deletion, and a
 * compose panel addressed to friends. Awake subscribes to MailManager list and unread-count events
 * and to the single-mail event, then requests the first page. Replies arrive through ShowMailList,
 * ShowOneMailContent and RefreshUnreadNumber. CurrentEmailInfo holds the mail being read, which
 * TakeAttachment and the compose panel's preselected recipient both use. UnReadDeletedCount
 * carries state from DeleteMail to the delete branch of RefreshUnreadNumber.
 */
using DmSystemMail;
using System.Collections.Generic;
using System.Linq;
using torvatra;
using ValnoZa;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class MailUI : MonoBehaviour
{
    public Transform m_content;
    public Toggle ToggleAll;
    public Text txt_title; //左边标题
    public Text txt_content; //左边内容
    public Text txt_number; //右下角的总数
    public Toggle tog_send;
    public Image img_send;
    public Image img_receive;
    public GameObject attachment; //附件列表的父级
    public Button btn_takeAttach; //领取附件
    public Button btn_delete; //删除
    public ComboBox SendPanelList; //拉拉框
    public Sprite SendPanelListItemBack;
    public InputField inp_title; //右边标题
    public Text txt_time; //右边时间
    public InputField inp_content; //右边内容
    public Button btn_sendOK;
    public GameObject noBody; //默认人物

    private GameObject Item_previousTemp; //上一页按钮
    private GameObject Item_nextTemp; //下一页按钮
    private GameObject Item_mailTemp; //邮件列表单项
    private GameObject Item_attachmentTemp; //附件单项

    /// <summary>
    /// The mail shown in the reading pane. It starts as an empty EmailInfo and is reset to one when
    /// the list comes back empty.
    /// </summary>
    private EmailInfo CurrentEmailInfo = new EmailInfo();
    /// <summary>
    /// Rows of the current page only. This list is rebuilt on each list event and drives select-all
    /// and deletion.
    /// </summary>
    private List<MailItem> mailItemList = new List<MailItem>();

    /// <summary>
    /// Local counters behind the unread label. Server events set them, and read and delete events
    /// adjust them between server updates.
    /// </summary>
    private int unreadNum; //未读数
    private int allCount; //所有数
    /// <summary>
    /// The number of unread mails in the last delete request. It is added to on each DeleteMail and
    /// zeroed only when a delete event arrives.
    /// </summary>
    private int UnReadDeletedCount;

    private void Awake()
    {
        // Every subscription here has a matching detach in OnDestroy. The flag tells MailManager
        // the window is open until OnDestroy clears it.
        MailManager.Instance.AddListener((int) SystemMailEventId.MAIL_SHOW_LIST, this, ShowMailList);
        MailManager.Instance.AddListener((int) SystemMailEventId.MAIL_UPDATE_UNREADNUM, this, RefreshUnreadNumber);
        MailCustomEvent.showOneMailEvent += ShowOneMailContent;
        MailManager.Instance.isMailUIOpen = true;

        // Templates must be loaded before the request, because the list reply instantiates them.
        LoadTemplate();
        ReqMailList();
    }

    private void OnDestroy()
    {
        MailManager.Instance.DetachListener((int) SystemMailEventId.MAIL_SHOW_LIST, this, ShowMailList);
        MailManager.Instance.DetachListener((int) SystemMailEventId.MAIL_UPDATE_UNREADNUM, this, RefreshUnreadNumber);
        MailCustomEvent.showOneMailEvent -= ShowOneMailContent;
        MailManager.Instance.isMailUIOpen = false;
    }

    private void LoadTemplate()
    {
        Item_previousTemp =
    AssetLoader.Instance.purePrefab("Prefabs/ModulePrefabs/MailModule/Item_previous");
        Item_nextTemp =
    AssetLoader.Instance.purePrefab("Prefabs/ModulePrefabs/MailModule/Item_next");
        Item_mailTemp =
    AssetLoader.Instance.purePrefab("Prefabs/ModulePrefabs/MailModule/item");
        Item_attachmentTemp =
    AssetLoader.Instance.purePrefab("Prefabs/ModulePrefabs/MailModule/Item_attachment");
    }

    private void ReqMailList()
    {
        MailManager.Instance.ReqMailList(MailMethod.APPEND);
        MailManager.Instance.ReqUnreadNum();
    }

    private void ShowMailList(IEvent evt)
    {
        // Destroy removes old rows at the end of the frame, while mailItemList is cleared at once,
        // so only the new rows are tracked.
        foreach (Transform child in m_content)
        {
            Destroy(child.gameObject);
        }
        mailItemList.Clear();

        var data = (MailEventData)evt.GetData();

        // With no data or no mails, the reading pane is cleared and the attachment and delete
        // buttons are disabled, so they cannot act on a stale mail.
        if (data == null || data.listData.Count == 0)
        {
            CurrentEmailInfo = new EmailInfo();

            txt_title.text = string.Empty;
            txt_content.text = string.Empty;
            attachment.SetActive(false);
            btn_takeAttach.interactable = false;
            btn_delete.interactable = false;
            return;
        }

        // Page buttons go before and after the mail rows in the same content container, so the
        // order of siblings is previous button, mails, next button.
        if (data.IsPresioue)
        { CreatPresioueButton(); }

        foreach (var info in data.listData)
        {
            var go = Instantiate(Item_mailTemp);
            var item = go.GetComponent<MailItem>();
            item.Init(info);
            mailItemList.Add(item);
            // All rows share the container's ToggleGroup.
            go.GetComponent<Toggle>().group = m_content.GetComponent<ToggleGroup>();
            go.transform.SetParent(m_content);
            go.transform.localScale = Vector3.one;
            go.GetComponent<RectTransform>().anchoredPosition = Vector2.zero;
        }

        // The list is non-empty at this point, so the first row can be selected next; that
        // selection is what brings the first mail into the reading pane.
        if (data.IsNext)
        { CreateNextButton(); }

        //下方的逻辑是让第一个邮件默认被选中
        mailItemList[0].GetComponent<Toggle>().isOn = true;
    }

    private void CreatPresioueButton()
    {
        //创建上一页的按钮
        var preGo = Instantiate(Item_previousTemp);
        preGo.GetComponentInChildren<Button>().onClick.AddListener(
            () =>
            {
                // false asks MailManager for the previous page and true for the next.
                MailManager.Instance.PreviousOrNext(false);
            });
        preGo.transform.SetParent(m_content);
        preGo.transform.localScale = Vector3.one;
        preGo.GetComponent<RectTransform>().anchoredPosition = Vector2.zero;
    }

    private void CreateNextButton()
    {
        //创建下一页的按钮
        var nextGo = Instantiate(Item_nextTemp);
        nextGo.GetComponentInChildren<Button>().onClick.AddListener(
            () =>
            {
                MailManager.Instance.PreviousOrNext(true);
            });
        nextGo.transform.SetParent(m_content);
        nextGo.transform.localScale = Vector3.one;
        nextGo.GetComponent<RectTransform>().anchoredPosition = Vector2.zero;
    }

    private void ShowOneMailContent(EmailInfo info)
    {
        // Opening a mail resets the send toggle off, so the window returns to reading.
        tog_send.isOn = false;

        // SendTime is converted from Unix time and shown to the minute, for example "2000-01-02
        // 03:04".
        txt_title.text = info.Title + "\n日期：" + UnixTime.ConvertIntDateTime(info.SendTime).ToString("yyyy-MM-dd HH:mm");
        txt_content.text = info.Context + "\n\n<color=black>发件人：</color><color=purple>" + info.SenderName +
                           "</color>";

        // The attachment area and the claim button follow the attachment count, so a mail without
        // attachments hides any old attachment items instead of removing them.
        attachment.SetActive(info.attachmentList.Count > 0);
        btn_takeAttach.interactable = info.attachmentList.Count > 0;

        if (info.attachmentList.Count > 0)
        {
            //复用条目清空
            foreach (Transform child in attachment.transform)
            {
                Destroy(child.gameObject);
            }

            // The loop variable shadows the attachment field, which is why the parent is reached
            // as this.attachment.
            foreach (var attachment in info.attachmentList)
            {
                var go = Instantiate(Item_attachmentTemp);
                go.GetComponent<Attachment_Item>().Init(attachment);
                go.transform.SetParent(this.attachment.transform);
                go.transform.localScale = Vector3.one;
            }
        }

        // The mail is marked read only on the local copy. The unread counter changes only through
        // a TYPE_READ event.
        info.Readed = true;
        CurrentEmailInfo = info;
    }

    private void RefreshUnreadNumber(IEvent evt)
    {
        // The int in the event selects how the counters change; the event data is read differently
        // in each branch.
        var sign = evt.GetInt();
        switch (sign)
        {
            case MailTypeSign.TYPE_INIT:
            {
                var data = (ResGetMailInfo)evt.GetData();
                unreadNum = data.UnreadNum;
                allCount = data.AllCount;
                break;
            }
            case MailTypeSign.TYPE_ADD:
            {
                var data = (PshUpdateMailInfo)evt.GetData();
                unreadNum = data.UnreadNum;
                allCount = data.AllCount;
                break;
            }
            // A read decrements the counter by one, without a server total.
            case MailTypeSign.TYPE_READ:
                unreadNum = unreadNum - 1;
                break;
            // For example, unread 5 and total 20, then deleting 3 mails of which 2 were unread:
            // UnReadDeletedCount is 2 and the event data is 3, so unread becomes 3 and the total
            // becomes 17.
            case MailTypeSign.TYPE_DELETE:
                unreadNum = unreadNum - UnReadDeletedCount;
                UnReadDeletedCount = 0;
                allCount = allCount - (int)evt.GetData();
                break;
        }
        txt_number.text = string.Format("未读：<color=red>{0}</color> 封 (共 {1})", unreadNum, allCount);
    }

    //下方的按钮响应事件

    #region 邮件列表部分

    public void ToggleAllList(bool isOn)
    {
        // Only rows of the current page are ticked or cleared.
        foreach (MailItem item in mailItemList)
        {
            item.toggle.isOn = isOn;
        }
    }

    public void DeleteMail()
    {
        var info = new ReqDeleteMail();

        // Each ticked row adds its mail id, and unread ones raise UnReadDeletedCount, which the
        // later delete event subtracts.
        foreach (var mail in mailItemList)
        {
            if (mail.toggle.isOn)
            {
                info.MailID.Add(mail.info.MailID);
                if (!mail.info.Readed)
                { UnReadDeletedCount++; }
            }
        }
        // The request goes out only when something is ticked, and the select-all toggle is then
        // cleared; otherwise the player sees a message.
        if (info.MailID.Count > 0)
        {
            NetEngine.Instance.SendMsg((ushort) ClientCmd.CMD_REQ_DELTE_MAIL, info);
            ToggleAll.isOn = false;
        }
        else
        {
            MoveTextManager.Instance.Add2DTextDefault("没有可删除的邮件！", 1.0f);
        }
    }

    #endregion

    #region 发件部分

    public void LoadMyFriendList(bool isOn)
    {
        // Turning the toggle off swaps the two images back and skips the friend list rebuild.
        if (isOn == false)
        {
            img_send.gameObject.SetActive(true);
            img_receive.gameObject.SetActive(false);
            return;
        }

        // The combo box is cleared first, so each time the panel opens it lists the current
        // friends only.
        var friendInfoList = FriendManager.Instance.MyFriendList;
        SendPanelList.ClearItems();
        if (friendInfoList.Count == 0)
        {
            SendPanelList.gameObject.SetActive(false);
            btn_sendOK.interactable = false;
            noBody.SetActive(true);
        }
        else
        {
            noBody.SetActive(false);
            btn_sendOK.interactable = true;

            SendPanelList.gameObject.SetActive(true);
            // Each entry shows the friend's name and keeps the friend uid as a string value;
            // SendMail parses that value back with Convert.ToUInt64.
            ComboBoxItem[] items = friendInfoList.Select(a => new ComboBoxItem(a.ActorName, a.uidFriend.ToString(), SendPanelListItemBack)).ToArray();
            SendPanelList.AddItems(items);
            // The sender of the mail being read is chosen by uid value, so a friend's mail opens
            // with that friend preselected.
            SendPanelList.SelectValue(CurrentEmailInfo.Sender.ToString());
        }

        img_send.gameObject.SetActive(false);
        img_receive.gameObject.SetActive(true);
    }

    public void SendMail()
    {
        AudioManager.Instance.playMusicByID(52);
        var req = new ReqSendMail();

        // The checks run in order and stop at the first failure: no recipients, then an empty
        // title, then empty content, then blocked words. Trim is used only for checking, and the
        // untrimmed text is sent.
        if (SendPanelList.Items.Length == 0)
        {
            MoveTextManager.Instance.Add2DTextDefault("没有接收者！", 1.0f);
            return;
        }

        if (string.IsNullOrEmpty(inp_title.text.Trim()))
        {
            MoveTextManager.Instance.Add2DTextDefault("标题为空！", 1.0f);
            return;
        }

        if (string.IsNullOrEmpty(inp_content.text.Trim()))
        {
            MoveTextManager.Instance.Add2DTextDefault("内容为空！", 1.0f);
            return;
        }

        if (FilterHelper.Instance.IsStFilter(inp_title.text.Trim()) ||
            FilterHelper.Instance.IsStFilter(inp_content.text.Trim()))
        {
            MoveTextManager.Instance.Add2DTextDefault("包含敏感词，请重新输入！", 1.0f);
            return;
        }

        // The recipient is the selected combo entry, with its uid parsed from Value and the name
        // taken from Text.
        req.Receiver = System.Convert.ToUInt64(SendPanelList.Items[SendPanelList.SelectedIndex].Value);
        req.ReceiverName = SendPanelList.Items[SendPanelList.SelectedIndex].Text;
        req.Title = inp_title.text;
        req.Context = inp_content.text;

        NetEngine.Instance.SendMsg((ushort) ClientCmd.CMD_REQ_WRITE_MAIL, req);
        // Both inputs are cleared right after sending, without waiting for a reply.
        inp_title.text = string.Empty;
        inp_content.text = string.Empty;
    }

    public void TitleInputClip(string value)
    {
        // The title is cut to 15 characters, so typing a 16th character drops it at once.
        if (value.Length > 15)
        {
            inp_title.text = inp_title.text.Substring(0, 15);
        }
    }

    public void ContentInputClip(string value)
    {
        // The content is cut to 130 characters in the same way.
        if (value.Length > 130)
        {
            inp_content.text = inp_content.text.Substring(0, 130);
        }
    }

    #endregion

    //一键领取附件
    public void TakeAttachment()
    {
        // Only the mail in the reading pane is claimed, and the button is disabled so the same
        // request is not sent twice.
        var req = new ReqTakeAttachment();
        req.MailID.Add(CurrentEmailInfo.MailID);
        NetEngine.Instance.SendMsg((ushort) ClientCmd.CMD_REQ_TAKE_ATTACHMEN, req);
        btn_takeAttach.interactable = false;
    }

    public void ClosePanel()
    {
        AudioManager.Instance.playMusicByID(34);
        // Joystick and camera control are given back before the window is popped.
        MoveJoystickController.Instance.EnableMoveJoystick(true);
        MoveJoystickController.Instance.EnableCameraController(true);
        UIManager.Instance.pop();

        // The unread count is requested again after the window is popped.
        MailManager.Instance.ReqUnreadNum();
    }
}
