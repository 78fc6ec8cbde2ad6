using torvatra;
using UnityEngine;

/// <summary>
/// Singleton that sends mail requests, handles mail replies and pushes, and raises events 170001 to
/// 170003.
/// </summary>
public class MailManager : ValnoZa.EventDispatcher, IPacketReceiver
{
    private MailManager() { }
    private static MailManager _instance;
    public static MailManager Instance
    {
        get
        {
            if (_instance == null)
            {
                // Created on first access; the constructor is private, so this is the only
                // instance.
                _instance = new MailManager();
            }
            return _instance;
        }
    }

    /// <summary>
    /// Decides whether unread-count replies go to the open mailbox as event 170002 or to the alert
    /// event 170003.
    /// </summary>
    public bool isMailUIOpen = false;

    /// <summary>
    /// 一页容量
    /// </summary>
    const int pageCapacity = 10;
    /// <summary>
    /// 页数
    /// </summary>
    int pageCount;
    /// <summary>
    /// 索引
    /// </summary>
    int pageIndex = 1;

    #region 网络通讯
    public void SetupNetListen()
    {
        NetEngine ne = NetEngine.Instance;
        ne.addPacketReceiver(ClientCmd.CMD_RES_GET_MAILINFO, this);
        ne.addPacketReceiver(ClientCmd.CMD_RES_GET_MAILLIST, this);
        ne.addPacketReceiver(ClientCmd.CMD_RES_READ_MAIL, this);
        ne.addPacketReceiver(ClientCmd.CMD_RES_TAKE_ATTACHMEN, this);
        ne.addPacketReceiver(ClientCmd.CMD_RES_WRITE_MAIL, this);
        ne.addPacketReceiver(ClientCmd.CMD_RES_DELTE_MAIL, this);
        ne.addPacketReceiver(ClientCmd.CMD_PSH_UPDATE_MAILINFO, this);
    }

    /// <summary>
    /// 请求邮件列表
    /// </summary>
    /// <param name="index">当前页</param>
    public void ReqMailList(int index = 1)
    {
        ReqGetMail req = new ReqGetMail();
        // Pages start at 1: page 3 requests offset 20 with a count of 10.
        req.Offset = (index - 1) * pageCapacity;
        req.Count = pageCapacity;
        NetEngine.Instance.SendMsg((ushort)ClientCmd.CMD_REQ_GET_MAILLIST, req);
    }

    /// <summary>
    /// 请求上|下一页邮件
    /// </summary>
    /// <param name="IsNext"></param>
    public void PreviousOrNext(bool IsNext)
    {
        AudioManager.Instance.playMusicByID(52);
        if (IsNext)
        {
            // pageIndex is changed before the request goes out, because the list reply uses it to
            // compute the previous and next flags.
            pageIndex++;
        }
        else
        {
            pageIndex--;
        }
        ReqMailList(pageIndex);
    }

    /// <summary>
    /// 未读邮件数量
    /// </summary>
    public void ReqUnreadNum()
    {
        ReqGetMailInfo req = new ReqGetMailInfo();
        req.uidActor = DmRuntimeData.Instance.GetActorUID();
        NetEngine.Instance.SendMsg((ushort)ClientCmd.CMD_REQ_GET_MAILINFO, req);
    }

    /// <summary>
    /// 网络数据处理
    /// </summary>
    /// <param name="cmd"></param>
    /// <param name="packet"></param>
    public void onPacketArrived(ClientCmd cmd, Packet packet)
    {
        switch (cmd)
        {
            //邮件列表
            case ClientCmd.CMD_RES_GET_MAILLIST:
                ResGetMail request1 = packet.readPBBody<ResGetMail>();
                // Rounds up: 23 mails give 3 pages, and 0 mails give 0 pages, so IsNext is false.
                pageCount = Mathf.CeilToInt((float)request1.AllCount / (float)pageCapacity);
                ValnoZa.GameEvent evt_xin1 = new ValnoZa.GameEvent(170001, this);
                evt_xin1.data = new MailEventData()
                {
                    IsPresioue = pageIndex > 1,
                    IsNext = pageIndex < pageCount,
                    listData = request1.EmailList
                };
                TriggerEvent(evt_xin1);
                break;
            //读取邮件
            case ClientCmd.CMD_RES_READ_MAIL:
                ResReadMail response1 = packet.readPBBody<ResReadMail>();
                switch (response1.iRet)
                {
                    // Only OK and Fail are handled; any other return code shows nothing.
                    case ResReadMail.enRetCode.enRetCode_OK:
                        ValnoZa.GameEvent evt_xin2 = new ValnoZa.GameEvent(170002, this);
                        evt_xin2.intData = RefreshUnreadType.SubtractUnread;
                        TriggerEvent(evt_xin2);
                        break;
                    case ResReadMail.enRetCode.enRetCode_Fail:
                        MoveTextManager.Instance.Add2DTextDefault("系统异常！", 1.0f);
                        break;
                }
                break;
            //删除邮件
            case ClientCmd.CMD_RES_DELTE_MAIL:
                ResDeleteMail response2 = packet.readPBBody<ResDeleteMail>();
                if (response2.iRet == ResDeleteMail.enRetCode.enRetCode_OK)
                {
                    // The current page is requested again so the list reflects the change, and the
                    // event carries the number of affected mail IDs.
                    ReqMailList(pageIndex);
                    ValnoZa.GameEvent evt_xin3 = new ValnoZa.GameEvent(170002, this);
                    evt_xin3.intData = RefreshUnreadType.SubtractUnreadAndAllcount;
                    evt_xin3.data = response2.MailID.Count;
                    TriggerEvent(evt_xin3);
                }
                else
                    MoveTextManager.Instance.Add2DTextDefault("删除失败！", 1.0f);
                break;
            //发送
            case ClientCmd.CMD_RES_WRITE_MAIL:
                ResSendMail response4 = packet.readPBBody<ResSendMail>();
                switch (response4.iRet)
                {
                    case ResSendMail.enRetCode.enRetCode_OK:
                        MoveTextManager.Instance.Add2DTextDefault("发送成功！", 1.0f);
                        break;
                    case ResSendMail.enRetCode.enRetCode_Fail:
                        MoveTextManager.Instance.Add2DTextDefault("发送失败！", 1.0f);
                        break;
                    case ResSendMail.enRetCode.enRetCode_ErrNoActor:
                        MoveTextManager.Instance.Add2DTextDefault("接收者不存在！", 1.0f);
                        break;
                }
                break;
            //提取附件
            case ClientCmd.CMD_RES_TAKE_ATTACHMEN:
                ResTakeAttachment response3 = packet.readPBBody<ResTakeAttachment>();
                switch (response3.iRet)
                {
                    case ResTakeAttachment.enRetCode.enRetCode_OK:
                        MoveTextManager.Instance.Add2DTextDefault("提取成功！", 1.0f);
                        // Collecting attachments refreshes the page and sends the same 170002
                        // event as delete, with the number of affected mail IDs.
                        ReqMailList(pageIndex);
                        ValnoZa.GameEvent evt_xin = new ValnoZa.GameEvent(170002, this);
                        evt_xin.intData = RefreshUnreadType.SubtractUnreadAndAllcount;
                        evt_xin.data = response3.MailID.Count;
                        TriggerEvent(evt_xin);
                        break;
                    case ResTakeAttachment.enRetCode.enRetCode_Fail:
                        MoveTextManager.Instance.Add2DTextDefault("提取失败！", 1.0f);
                        break;
                    case ResTakeAttachment.enRetCode.enRetCode_ErrNoSpace:
                        MoveTextManager.Instance.Add2DTextDefault("空间不足！", 1.0f);
                        break;
                }
                break;
            //请求邮箱信息 
            case ClientCmd.CMD_RES_GET_MAILINFO:
                ResGetMailInfo response5 = packet.readPBBody<ResGetMailInfo>();
                // With the mailbox open, the whole ResGetMailInfo is passed as data; otherwise
                // only the unread count goes to the alert.
                if (isMailUIOpen)
                {
                    ValnoZa.GameEvent evt_mailinfo = new ValnoZa.GameEvent(170002, this);
                    evt_mailinfo.data = response5;
                    TriggerEvent(evt_mailinfo);
                }
                else PromptMailNumber(response5.UnreadNum);
                break;
            //推送未读邮件信息
            case ClientCmd.CMD_PSH_UPDATE_MAILINFO:
                PshUpdateMailInfo response6 = packet.readPBBody<PshUpdateMailInfo>();
                // The pushed update follows the same split as the mailbox info reply, tagged
                // PshUpdateMailInfo.
                if (isMailUIOpen)
                {
                    ValnoZa.GameEvent evt_updatemailinfo = new ValnoZa.GameEvent(170002, this);
                    evt_updatemailinfo.intData = RefreshUnreadType.PshUpdateMailInfo;
                    evt_updatemailinfo.data = response6;
                    TriggerEvent(evt_updatemailinfo);
                }
                else PromptMailNumber(response6.UnreadNum);
                break;
        }
    }

    void PromptMailNumber(int num)
    {
        // Outside the main city state the unread count is dropped and no alert event is raised.
        if (!GameStateManager.Instance.IsInState(GAME_STATE_TYPE.GameState_MainCity)) return;

        ValnoZa.GameEvent e = new ValnoZa.GameEvent(170003, this);
        e.data = num;
        TriggerEvent(e);
    }
    #endregion
}
