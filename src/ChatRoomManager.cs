/*
 * Client chat state: a lazily created singleton that receives chat and blacklist packets, keeps
 * five StringToken caches of formatted lines (all, world, union, team, private) and informs UI
 * panels through events. A pushed chat line is formatted by GetMessage, checked against the
 * blacklist for world, union and team, and appended to its channel's caches. It is then offered to
 * the main panel (140001), the carbon panel (140002) and the new-message prompts (140003, 140004).
 * The open flags set by the panels decide which of these events fire, and SetupNetListen registers
 * the packet commands that onPacketArrived handles.
 */
using torvatra;
using ValnoZa;
using System.Linq;
using System.Text.RegularExpressions;
using System.Collections.Generic;
using System;

/// <summary>
/// Bounded text buffer of newline-terminated lines; it is the data object carried by the chat
/// refresh events and shown through ToString.
/// </summary>
public class StringToken
{
    private System.Text.StringBuilder sb;
    private int maxLine;
    /// <summary>
    /// nowLine counts appends since the last Clear, not lines held; once it exceeds maxLine, every
    /// append also drops the oldest line.
    /// </summary>
    private int nowLine;
    public StringToken(int clampLine)
    {
        sb = new System.Text.StringBuilder();
        maxLine = clampLine;
    }
    public void AppendLine(string value)
    {
        sb.Append(value + "\n");
        nowLine++;
        if (nowLine > maxLine)
        {
            int firstStart = sb.ToString().IndexOf('\n');
            sb.Remove(0, firstStart + 1);
        }
    }

    public void RemoveLastLine()
    {
        // Removes the final newline, then everything after the previous newline; with one line
        // held, LastIndexOf gives -1, so lastStart is 0 and the whole text goes.
        if (nowLine > 0)
        {
            sb.Remove(sb.Length - 1, 1);
            int lastStart = sb.ToString().LastIndexOf('\n') + 1;
            sb.Remove(lastStart, sb.Length - lastStart);
            --nowLine;
        }
    }

    public void Clear()
    {
        sb.Length = 0;
        nowLine = 0;
    }

    public override string ToString()
    {
        return sb.ToString();
    }
}

public class PrivateEventData
{
    public ulong senderUid = 0;
    public string senderName = string.Empty;
}

public class ChatRoomManager : EventDispatcher, IPacketReceiver
{
    private static ChatRoomManager _instance;

    public enChatChannel currentChatShowType;
    public enChatChannel currentChatSendType;

    /////////////  UI相关  /////////////
    // 界面是否开启
    public bool IsMaincityChatRoomOpen;
    public bool IsCarbonChatRoomOpen;

    /// <summary>
    /// Holds the sender of the latest pushed private message; a new object replaces it on each such
    /// message.
    /// </summary>
    public PrivateEventData privateEventData = new PrivateEventData();

    StringToken CacheAll = new StringToken(50);
    StringToken CacheWorld = new StringToken(50);
    StringToken CacheUnion = new StringToken(50);
    StringToken CacheTeam = new StringToken(50);
    StringToken CachePrivate = new StringToken(50);

    /////////////  数据  ////////////////
    private ChatRoomManager() { }
    public static ChatRoomManager Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new ChatRoomManager();
            }

            return _instance;
        }
    }

    private List<ChatActorInfo> _blackList;
    /// <summary>
    /// Loaded from the runtime chat data on first read; later reads return the same list, which the
    /// add and remove replies below change in place.
    /// </summary>
    public List<ChatActorInfo> BlackList
    {
        get
        {
            if (_blackList == null)
                _blackList = DmRuntimeData.Instance.getChatDate().blackList;
            return _blackList;
        }
    }

    #region 网络数据

    public void SetupNetListen()
    {
        NetEngine netEngine = NetEngine.Instance;
        netEngine.addPacketReceiver(ClientCmd.CMD_RES_CHAT, this);
        netEngine.addPacketReceiver(ClientCmd.CMD_PSH_CHAT, this);
        netEngine.addPacketReceiver(ClientCmd.CMD_RES_ADD_BLACK, this);
        netEngine.addPacketReceiver(ClientCmd.CMD_RES_REMOVE_BLACK, this);
    }

    public void onPacketArrived(ClientCmd cmd, Packet packet)
    {
        switch (cmd)
        {
            case ClientCmd.CMD_RES_CHAT:
                ResChat resChat = packet.readPBBody<ResChat>();
                switch (resChat.iRet)
                {
                    case ResChat.enRetCode.enRetCode_OK:
                        RefreshMainContent();
                        break;
                    case ResChat.enRetCode.enRetCode_Fail:
                        MoveTextManager.Instance.Add2DTextDefault("发送失败！", 1f);
                        break;
                    // When the receiver is offline, the last line of CacheAll and CachePrivate is
                    // dropped, the two caches MyPrivateSend appends to.
                    case ResChat.enRetCode.enRetCode_NoRecver:
                        CacheAll.RemoveLastLine();
                        CachePrivate.RemoveLastLine();
                        MoveTextManager.Instance.Add2DTextDefault("对方离线！", 1f);
                        break;
                    default:
                        break;
                }
                break;
            case ClientCmd.CMD_PSH_CHAT:
                ReqChat reqPushChat = packet.readPBBody<ReqChat>();
                string msgContent = GetMessage(reqPushChat);

                // Channel value 0 is cached like world, but GetMessage formats only the listed
                // channels, so such a line keeps no channel prefix.
                if (reqPushChat.ChatChannel == enChatChannel.enChatChannel_World ||
                    reqPushChat.ChatChannel == 0)      //世界频道
                {
                    // A blocked sender's line is dropped, and the early return also skips the
                    // refresh and prompt calls.
                    if (IsExistBlack(reqPushChat.senderID))
                        return;

                    CacheAll.AppendLine(msgContent);
                    CacheWorld.AppendLine(msgContent);
                }
                else if (reqPushChat.ChatChannel == enChatChannel.enChatChannel_Union) //工会
                {
                    if (IsExistBlack(reqPushChat.senderID))
                        return;

                    CacheAll.AppendLine(msgContent);
                    CacheUnion.AppendLine(msgContent);
                }
                else if (reqPushChat.ChatChannel == enChatChannel.enChatChannel_Team) //队伍
                {
                    if (IsExistBlack(reqPushChat.senderID))
                        return;

                    // 在主城内队伍频道的语音显示为世界频道的形式出现在屏幕上
                    if (GameStateManager.Instance.IsInState(GAME_STATE_TYPE.GameState_Lobby))
                    {
                        MoveTextManager.Instance.Add2DChatTextDefault(
                            string.Format("<color=purple>{0}：</color>{1}", reqPushChat.senderName, reqPushChat.chatMsg));
                        return;
                    }
                    else
                    {
                        CacheTeam.AppendLine(msgContent);
                    }
                }
                else if (reqPushChat.ChatChannel == enChatChannel.enChatChannel_Private)  //私聊
                {
                    // Private and notice lines skip the blacklist check.
                    CacheAll.AppendLine(msgContent);
                    CachePrivate.AppendLine(msgContent);

                    privateEventData = new PrivateEventData
                    {
                        senderUid = reqPushChat.senderID,
                        senderName = reqPushChat.senderName
                    };
                }
                else if (reqPushChat.ChatChannel == enChatChannel.enChatChannel_Notice)  //公告消息
                {
                    // Notices go into all five caches, so they appear whichever channel is being
                    // viewed.
                    CacheAll.AppendLine(msgContent);
                    CacheWorld.AppendLine(msgContent);
                    CacheUnion.AppendLine(msgContent);
                    CacheTeam.AppendLine(msgContent);
                    CachePrivate.AppendLine(msgContent);
                }


                // Each refresh fires only when its panel flag is set; PromptNewMsg covers the
                // closed-panel case.
                RefreshMainContent();
                RefreshCarbonContent();
                PromptNewMsg();
                break;
            case ClientCmd.CMD_RES_ADD_BLACK:
                ResAddBlack resAdd = packet.readPBBody<ResAddBlack>();
                if (resAdd.iRet == ResAddBlack.enRetCode.enRetCode_OK)
                {
                    ChatActorInfo chatActorInfo = new ChatActorInfo()
                    {
                        uidActor = resAdd.uidActor,
                        actorName = resAdd.actorName
                    };
                    BlackList.Add(chatActorInfo);
                    MoveTextManager.Instance.Add2DTextDefault("屏蔽成功！", 1f);
                }
                else
                {
                    MoveTextManager.Instance.Add2DTextDefault("屏蔽失败！", 1f);
                }
                break;
            case ClientCmd.CMD_RES_REMOVE_BLACK:
                ResRemoveBlack removeFri = packet.readPBBody<ResRemoveBlack>();
                if (removeFri.iRet == ResRemoveBlack.enRetCode.enRetCode_OK)
                {
                    // ToList copies the matches first, because removing from BlackList while the
                    // Where query enumerates it would throw; every entry with that uid is removed.
                    BlackList.Where(i => i.uidActor == removeFri.uidActor).ToList().ForEach(x =>
                    {
                        BlackList.Remove(x);
                    });

                    // Only removal raises 140005; a successful add shows a toast but raises no
                    // list event.
                    TriggerEvent(new GameEvent(140005, this));
                }
                else
                {
                    MoveTextManager.Instance.Add2DTextDefault("移除失败！", 1f);
                }
                break;
        }
    }

    public void RefreshMainContent()
    {
        if (IsMaincityChatRoomOpen)
        {
            GameEvent refreshEventOut = new GameEvent(140001, this);
            // Team and any other show type get no cache assigned to data here.
            switch (currentChatShowType)
            {
                case enChatChannel.enChatChannel_All:
                    refreshEventOut.data = CacheAll;
                    break;
                case enChatChannel.enChatChannel_World:
                    refreshEventOut.data = CacheWorld;
                    break;
                case enChatChannel.enChatChannel_Union:
                    refreshEventOut.data = CacheUnion;
                    break;
                case enChatChannel.enChatChannel_Private:
                    refreshEventOut.data = CachePrivate;
                    break;
            }
            TriggerEvent(refreshEventOut);
        }
    }

    public void RefreshCarbonContent()
    {
        if (IsCarbonChatRoomOpen)
        {
            GameEvent refreshEventIn = new GameEvent(140002, this);
            // The carbon panel always gets CacheTeam, whatever show type is selected.
            refreshEventIn.data = CacheTeam;

            TriggerEvent(refreshEventIn);
        }
    }

    public void EndGame()
    {
        // Only the team cache is cleared; the other four keep their lines.
        CacheTeam.Clear();
    }

    public void MyPrivateSend(string msg)
    {
        // Own private lines are appended in purple without the GetMessage prefix; null or empty
        // input appends nothing.
        if (string.IsNullOrEmpty(msg)) return;

        CacheAll.AppendLine("<color=purple>" + msg + "</color>");
        CachePrivate.AppendLine("<color=purple>" + msg + "</color>");
    }

    /// <summary>
    /// 提示用户有新消息
    /// </summary>
    private void PromptNewMsg()
    {
        // Each prompt needs the matching game state and a closed panel; in any other state, such
        // as the lobby, neither event fires.
        if (GameStateManager.Instance.IsInState(GAME_STATE_TYPE.GameState_MainCity) && !IsMaincityChatRoomOpen)
        {
            GameEvent eventIn = new GameEvent(140003, this);
            TriggerEvent(eventIn);
        }

        if (GameStateManager.Instance.IsInState(GAME_STATE_TYPE.GameState_Carbon) && !IsCarbonChatRoomOpen)
        {
            GameEvent eventOut = new GameEvent(140004, this);
            TriggerEvent(eventOut);
        }
    }

    private string GetMessage(ReqChat data)
    {
        // Every '<' and '>' is stripped from the message text, so it cannot open or close the
        // color tags wrapped around it below.
        Regex rx = new Regex("<|>");
        string msgContent = rx.Replace(data.chatMsg, string.Empty);;
        string senderName = data.senderName;

        switch (data.ChatChannel)
        {
            case enChatChannel.enChatChannel_World:
                // For world, sender A and text hi give 【世界】【A】：hi; notices carry no sender name.
                msgContent = string.Format("【世界】【{0}】：{1}", senderName, msgContent);
                break;
            case enChatChannel.enChatChannel_Union:
                msgContent = string.Format("<color=#00FF00FF>【学生会】【{0}】：{1}</color>", senderName, msgContent);
                break;
            case enChatChannel.enChatChannel_Team:
                msgContent = string.Format("<color=blue>【队伍】【{0}】：{1}</color>", senderName, msgContent);
                break;
            case enChatChannel.enChatChannel_Private:
                msgContent = string.Format("<color=purple>【{0}】对【我】说：{1}</color>", senderName, msgContent);
                break;
            case enChatChannel.enChatChannel_Notice:
                msgContent = string.Format("<color=red>【公告】：{0}</color>", msgContent);
                break;
        }

        return msgContent;
    }

    public bool IsExistBlack(ulong uid)
    {
        // True when any blacklist entry has this uid; the whole list is scanned on each call.
        return BlackList.Where(i => i.uidActor == uid).ToList().Count > 0;
    }

    public void OpenPrivateChat(ulong uid, string name)
    {
        // The current UI is popped before the ChatRoom panel is pushed, and the pushed prefab must
        // carry a ChatRoomUI for SetPrivateMode.
        UIManager.Instance.pop();         //关闭界面
        UIModule chatUI = UIManager.Instance.push("ChatRoom", "Prefabs/ModulePrefabs/ChatRoomModule/ChatRoom", null);  //打开聊天界面
        chatUI.gameObject.GetComponent<ChatRoomUI>().SetPrivateMode(uid, name);
    }
    #endregion 网络数据

}
