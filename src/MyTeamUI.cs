/*
 * A Unity lobby room panel that builds its room screen once the lobby reports entering a room, in
 * a single-player or a multiplayer layout, and keeps that screen in step with server replies and
 * broadcasts that GameLobbyState relays as events. Awake subscribes only to the enter-room event;
 * OnEnterRoom reads the current team and subscribes to the remaining room events, and OnDestroy
 * detaches them all. Player cards are kept in playersUI by uid and parented under seat transforms
 * in catTeamUI and mouseTeamUI, where a seat counts as free when it has exactly one child and that
 * child is inactive. Start, ready, cancel and team-change requests go out through NetEngine and
 * then show the standby view, while chat has its own cooldown. Map switching steps
 * OtherManager.Instance.mapID before asking the lobby, and OnChangeMap keeps or restores it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using ValnoZa;

/// <summary>
/// Registers itself as GameLobbyState.Instance.MyTeamUI in Awake and sets that property back to
/// null in OnDestroy, so the reference does not outlive the panel.
/// </summary>
public class MyTeamUI : EventDispatcherProxy
{
    public GameObject singleUI;//单人界面
    public Button singleStart;//开始游戏
    public Text mapName;//单人地图名字
    public Text mapInfo;//单人地图简介
    public Button close;//关闭

    [SerializeField]
    private Transform PropTran;//选择的道具界面

    /// <summary>
    /// One button per carried-item slot, built in InitView; the guide methods switch these on and
    /// off, and guideClickProp expects at least one entry.
    /// </summary>
    private List<Button> PropButtList;

    public GameObject multiUI;//多人界面
    public Button multiStart;//开始游戏
    public Button changeTeam;//换队伍
    public Button ready;//准备
    public Button cancelReady;//取消准备

    public GameObject choseProp;//选择道具界面

    public Button btn_inviteFriend;//邀请好友按钮
    public InputField inp_Msg;//检测输入框
    public Button btn_send;//确定发送按钮

    [SerializeField]
    private Transform[] catTeamUI;//喵星球角色
    [SerializeField]
    private Transform[] mouseTeamUI;//老鼠星球角色
    [SerializeField]
    private Text roomName;//房间名
    [SerializeField]
    private Text roomID;//房间号

    [SerializeField]
    private Image mapIcon;
    public Image mapNameImage;
    /// <summary>
    /// Both arrays are indexed by mapID minus one, and images.Length is the highest map ID the
    /// arrows allow.
    /// </summary>
    public Sprite[] images;
    public Sprite[] images2;

    public Button btn_changeLast;
    public Button btn_changeNext;

    /// <summary>
    /// Assigned in OnEnterRoom and read by almost every handler, so the room events must not arrive
    /// before that method has run.
    /// </summary>
    private MyTeam curTeam;
    /// <summary>
    /// The local player's own card, set in ShowPlayerUI when the card whose uid matches
    /// curTeam.player is created; the ready replies and the owner handover update it.
    /// </summary>
    private PlayerUI myUI;
    private List<Image> propList = new List<Image>();

    /// <summary>
    /// Holds at most one card per uid, because every add is guarded by ContainsKey; removing an
    /// entry is paired with destroying its GameObject.
    /// </summary>
    private Dictionary<ulong, PlayerUI> playersUI = new Dictionary<ulong, PlayerUI>();//所有玩家UI的字典（通过uid查找）

    void Awake()
    {
        // Only the enter-room event is watched at this point, and every other room event is
        // subscribed in OnEnterRoom, so room events that arrive earlier reach no handler here.
        GameLobbyState.Instance.AddListener((int)EMapEvent.EVT_EnterRoom, this, OnEnterRoom);

        // InitView runs before the panel registers itself, so the prop slots and the map arrows
        // exist before other code can reach the panel through GameLobbyState.
        InitView();
        GameLobbyState.Instance.MyTeamUI = this;
    }

    void InitView()
    {

        // The prefab is loaded once, and each slot is a separate instance of it.
        GameObject prop = AssetLoader.Instance.purePrefab("Prefabs/ModulePrefabs/GameLobbyModule/BringProp");
        PropButtList = new List<Button>();
        propList = new List<Image>();
        for (int i = 0; i < MyTeam.BringOwnItmeNum; i++)
        {
            Button item = GameObject.Instantiate(prop).GetComponent<Button>();
            item.transform.SetParent(PropTran);
            // Slot i sits at x = 90 + 70·i, so three slots land at 90, 160 and 230 inside
            // PropTran.
            item.GetComponent<RectTransform>().anchoredPosition = new Vector2(90 + i * 70, 0);

            // The child named "prop1" is the icon image that ShowProp fills or hides for this
            // slot.
            Image image = item.transform.FindChild("prop1").GetComponent<Image>();

            // Every slot opens the same chooser, and nothing records which slot was clicked.
            item.onClick.AddListener(showChosePropUI);

            propList.Add(image);
            PropButtList.Add(item);
        }

        // The arrows pass −1 and +1, which are the only steps ChangeMapClick accepts.
        btn_changeLast.onClick.AddListener(() =>
        {
            ChangeMapClick(-1);
        });

        btn_changeNext.onClick.AddListener(() =>
        {
            ChangeMapClick(1);
        });
    }

    /// <summary>
    /// Detaches every listener added in Awake and OnEnterRoom, then clears the lobby's reference to
    /// this panel.
    /// </summary>
    void OnDestroy()
    {
        GameLobbyState.Instance.DetachListener((int)EMapEvent.EVT_EnterRoom, this, OnEnterRoom);
        GameLobbyState.Instance.DetachListener((int)EMapEvent.EVT_Ready, this, OnPlayerReady);
        GameLobbyState.Instance.DetachListener((int)EMapEvent.EVT_CancelReady, this, OnPlayerCancelReady);
        GameLobbyState.Instance.DetachListener((int)EMapEvent.EVT_KickingPlayer, this, OnKickingPlayer);
        GameLobbyState.Instance.DetachListener((int)EMapEvent.EVT_SeatLock, this, OnSeatLock);
        GameLobbyState.Instance.DetachListener((int)EMapEvent.EVT_UnLockSeat, this, OnUnLockSeat);
        GameLobbyState.Instance.DetachListener((int)EMapEvent.EVT_ChangeTeamType, this, OnChangeTeamType);
        GameLobbyState.Instance.DetachListener((int)EMapEvent.EVT_OtherEnterRoom, this, OnOtherEnterRoom);
        GameLobbyState.Instance.DetachListener((int)EMapEvent.EVT_OtherExitRoom, this, OnOtherExitRoom);
        GameLobbyState.Instance.DetachListener((int)EMapEvent.EVT_OtherReady, this, OnOtherReady);
        GameLobbyState.Instance.DetachListener((int)EMapEvent.EVT_OtherCancelReady, this, OnOtherCancelReady);
        GameLobbyState.Instance.DetachListener((int)EMapEvent.EVT_OtherChangeTeam, this, OnOtherChangeTeam);
        GameLobbyState.Instance.DetachListener((int)EMapEvent.EVT_StartGame, this, OnStartGame);
        GameLobbyState.Instance.DetachListener((int)EMapEvent.EVT_ChangeMap, this, OnChangeMap);

        GameLobbyState.Instance.MyTeamUI = null;

    }

    void OnEnterRoom(IEvent evt)
    {
        // curTeam has to be read before anything below, because the layout, the room labels and
        // the seats all come from it.
        curTeam = GameLobbyState.Instance.CurTeam;
        GameLobbyState.Instance.AddListener((int)EMapEvent.EVT_Ready, this, OnPlayerReady);
        GameLobbyState.Instance.AddListener((int)EMapEvent.EVT_CancelReady, this, OnPlayerCancelReady);
        GameLobbyState.Instance.AddListener((int)EMapEvent.EVT_KickingPlayer, this, OnKickingPlayer);
        GameLobbyState.Instance.AddListener((int)EMapEvent.EVT_SeatLock, this, OnSeatLock);
        GameLobbyState.Instance.AddListener((int)EMapEvent.EVT_UnLockSeat, this, OnUnLockSeat);
        GameLobbyState.Instance.AddListener((int)EMapEvent.EVT_ChangeTeamType, this, OnChangeTeamType);
        GameLobbyState.Instance.AddListener((int)EMapEvent.EVT_OtherEnterRoom, this, OnOtherEnterRoom);
        GameLobbyState.Instance.AddListener((int)EMapEvent.EVT_OtherExitRoom, this, OnOtherExitRoom);
        GameLobbyState.Instance.AddListener((int)EMapEvent.EVT_OtherReady, this, OnOtherReady);
        GameLobbyState.Instance.AddListener((int)EMapEvent.EVT_OtherCancelReady, this, OnOtherCancelReady);
        GameLobbyState.Instance.AddListener((int)EMapEvent.EVT_OtherChangeTeam, this, OnOtherChangeTeam);
        GameLobbyState.Instance.AddListener((int)EMapEvent.EVT_StartGame, this, OnStartGame);
        GameLobbyState.Instance.AddListener((int)EMapEvent.EVT_ChangeMap, this, OnChangeMap);

        close.onClick.AddListener(() =>
        {
            Close();
        });
        // Single mode uses the single-player panel and hides chat; multiplayer shows the room
        // panel, room name, room ID and chat.
        if (GameLobbyState.Instance.isSingleMode)
        {
            singleUI.SetActive(true);
            multiUI.SetActive(false);

            singleStart.onClick.AddListener(() =>
            {
                StartGame();

            });

            inp_Msg.gameObject.SetActive(false);
            btn_send.gameObject.SetActive(false);
        }
        else
        {
            multiUI.SetActive(true);
            singleUI.SetActive(false);
            // The owner gets the start and invite buttons, and everyone else gets the ready and
            // cancel handlers. The cancel button is not made visible here: the ready replies swap
            // the two buttons.
            if(curTeam.IsMeOwner())
            {
                multiStart.gameObject.SetActive(true);
                multiStart.onClick.AddListener(() =>
                {
                    StartGame();
                });
                btn_inviteFriend.gameObject.SetActive(true);
            }
            else
            {
                ready.gameObject.SetActive(true);
                ready.onClick.AddListener(() =>
                {
                    Ready();
                });
                cancelReady.onClick.AddListener(() =>
                {
                    CancelReady();
                });
               
            }
            changeTeam.onClick.AddListener(() =>
            {
                ChangeTeamType();
            });
            roomName.text = curTeam.room.RoomName;
            roomID.text = curTeam.room.RoomID.ToString();
            inp_Msg.gameObject.SetActive(true);
            btn_send.gameObject.SetActive(true);

            // Only the owner sees the map arrows, and even then only the arrows whose direction
            // stays in range.
            IsMeHaveChangeMap(curTeam.IsMeOwner());
        }
        // Runs after curTeam is set, because the seats and the seat limits are read from it.
        RefreshRoomUI();

        ChoseDefaultProp();

        // Novice-guide points above 3006 and below 3011 trigger the next guide step once the room
        // is drawn; showChosePropUI applies the same range.
        if(NoviceGuideManager.Instance.getCurrentPoint() > 3006 && NoviceGuideManager.Instance.getCurrentPoint() < 3011)
        {
            NoviceGuideManager.Instance.guide();
        }
    }


    /// <summary>
    /// Shows the standby view, asks to leave the room and pops this panel straight away, without
    /// waiting for the exit reply.
    /// </summary>
    public void Close()
    {
        UIManager.Instance.showStandby();
        GameLobbyState.Instance.ReqExitRoom();
        UIManager.Instance.pop(); //关闭次panel
    }

    /// <summary>
    /// Slot i shows the icon of chosedProp[i], and slots beyond the chosen count are hidden; with
    /// two items chosen and three slots, slot 2 is hidden. Icons are looked up by item ID as a
    /// string in the "Icon_01" set.
    /// </summary>
    public void ShowProp()
    {
        List<BagData> data = GameLobbyState.Instance.chosedProp;
        for (int i = 0; i < propList.Count; i++)
        {
            if (i < data.Count)
            {
                propList[i].gameObject.SetActive(true);
                propList[i].overrideSprite = IconManager.Instance.LoadIcon("Icon_01", data[i].goodsData.itemID.ToString());
            }
            else
            {
                propList[i].gameObject.SetActive(false); 
            }
        }
    }

    /*--------------------通知服务器的方法----------------------*/
    /// <summary>
    /// 开始游戏
    /// </summary>
    void StartGame()
    {
        
        // The goods registration is sent before the start request, and Ready does the same; single
        // mode also reads its room ID from curTeam.room.
        GameLobbyState.Instance.RegAddFubenGoods();
        torvatra.ReqStartGame msg = new torvatra.ReqStartGame();
        msg.FuBenLevel = GameLobbyState.Instance.gameLevel;
        msg.RoomID = curTeam.room.RoomID;
        NetEngine.Instance.SendMsg((ushort)torvatra.ClientCmd.CMD_REQ_START_GAME, msg);
        UIManager.Instance.showStandby();


        // Only guide point 3012 advances the guide here.
        if (NoviceGuideManager.Instance.getCurrentPoint() == 3012)
        {
            NoviceGuideManager.Instance.guideByPoint(3012);
        }
    }
    /// <summary>
    /// 切换猫鼠
    /// </summary>
    void ChangeTeamType()
    {
        // The requested team is always the opposite of myTeamType. The owner may switch at any
        // time, while other players may switch only while IsReady is 0 and otherwise get a toast.
        // The seats move only when OnChangeTeamType receives the reply.
        if (curTeam.IsMeOwner())//队长随时能切换队伍
        {
            torvatra.ReqChangeTeamType msg = new torvatra.ReqChangeTeamType()
            {
                FuBenLevel = GameLobbyState.Instance.gameLevel,
                RoomID = curTeam.room.RoomID,
                TeamType = curTeam.myTeamType == torvatra.FuBenTeamType.FuBenTeamType_Cat ? torvatra.FuBenTeamType.FuBenTeamType_Mouse : torvatra.FuBenTeamType.FuBenTeamType_Cat,
            };
            NetEngine.Instance.SendMsg((ushort)torvatra.ClientCmd.CMD_REQ_CHANGE_TEAMTYPE, msg);
            UIManager.Instance.showStandby();
        }
        else
        {
            if (curTeam.player.IsReady == 0)//没准备才能切换队伍
            {
                torvatra.ReqChangeTeamType msg = new torvatra.ReqChangeTeamType()
                {
                    FuBenLevel = GameLobbyState.Instance.gameLevel,
                    RoomID = curTeam.room.RoomID,
                    TeamType = curTeam.myTeamType == torvatra.FuBenTeamType.FuBenTeamType_Cat ? torvatra.FuBenTeamType.FuBenTeamType_Mouse : torvatra.FuBenTeamType.FuBenTeamType_Cat,
                };
                NetEngine.Instance.SendMsg((ushort)torvatra.ClientCmd.CMD_REQ_CHANGE_TEAMTYPE, msg);
                UIManager.Instance.showStandby();
            }
            else
            {
                MoveTextManager.Instance.Add2DText(new Vector2(0, 0), "请取消准备再切换队伍", MoveTextManager.Instance.defaultColor, 0.5f);
            }
        }
    }
    /// <summary>
    /// 准备
    /// </summary>
    void Ready()
    {
        // Plays sound 56, registers the goods and then sends the ready request with the level and
        // the room ID.
        AudioManager.Instance.playMusicByID(56);

        GameLobbyState.Instance.RegAddFubenGoods();

        torvatra.ReqPlayerReady msg = new torvatra.ReqPlayerReady();
        msg.FuBenLevel = GameLobbyState.Instance.gameLevel;
        msg.RoomID = curTeam.room.RoomID;
        NetEngine.Instance.SendMsg((ushort)torvatra.ClientCmd.CMD_REQ_PLAYER_READY, msg);
        UIManager.Instance.showStandby();
    }
    /// <summary>
    /// 取消准备
    /// </summary>
    void CancelReady()
    {
        // The cancel request reuses the ReqPlayerReady message body and sends it under the
        // cancel-ready command ID.
        torvatra.ReqPlayerReady msg = new torvatra.ReqPlayerReady();
        msg.FuBenLevel = GameLobbyState.Instance.gameLevel;
        msg.RoomID = curTeam.room.RoomID;
        NetEngine.Instance.SendMsg((ushort)torvatra.ClientCmd.CMD_REQ_PLAYER_CANCELREADY, msg);
        UIManager.Instance.showStandby();
    }


    /*--------------------处理来自服务器的（广播）----------------------*/
    /// <summary>
    /// 其他玩家 进入房间的（广播事件）
    /// </summary>
    /// <param name="evt"></param>
    void OnOtherEnterRoom(IEvent evt)
    {
        // A uid that already has a card returns before the join toast, so a repeated broadcast
        // neither duplicates the card nor shows the toast again. The team type decides which seat
        // group receives the new card.
        torvatra.PushPlayerEnterRoom data = (torvatra.PushPlayerEnterRoom)evt.GetData();
        if (playersUI.ContainsKey(data.PlayerInfo.uidActor))
        {
            return;
        }
        MoveTextManager.Instance.Add2DText(new Vector2(0, 0), data.PlayerInfo.Name + "加入房间", MoveTextManager.Instance.defaultColor, 0.5f);
        if (data.TeamType == torvatra.FuBenTeamType.FuBenTeamType_Cat)
        {
            ShowPlayerUI(data.PlayerInfo, catTeamUI);
        }
        else
        {
            ShowPlayerUI(data.PlayerInfo, mouseTeamUI);
        }
    }
    /// <summary>
    /// 玩家准备 的回复
    /// </summary>
    /// <param name="evt"></param>
    void OnPlayerReady(IEvent evt)
    {
        // The event payload is an int return code cast to the reply enum. On OK, the ready and
        // cancel buttons swap and the player's own card is marked ready. GameStart and NoInRoom
        // also pop the panel, NoRoom and Fail only show a toast, and any other code is ignored.
        torvatra.ResPlayerReady.enRetCode data = (torvatra.ResPlayerReady.enRetCode)(int)evt.GetData();
        if (data == torvatra.ResPlayerReady.enRetCode.enRetCode_OK)
        {
            ready.gameObject.SetActive(false);
            cancelReady.gameObject.SetActive(true);
            myUI.Ready(true);
            MoveTextManager.Instance.Add2DText(new Vector2(0, 0), "已准备", MoveTextManager.Instance.defaultColor, 0.5f);
            Debug.Log("玩家准备应答" + data);
        }
        else if (data == torvatra.ResPlayerReady.enRetCode.enRetCode_Fail)
        {
            MoveTextManager.Instance.Add2DText(new Vector2(0, 0), "准备失败", MoveTextManager.Instance.defaultColor, 0.5f);
            Debug.Log("玩家准备应答" + data);
        }
        else if (data == torvatra.ResPlayerReady.enRetCode.enRetCode_GameStart)
        {
            MoveTextManager.Instance.Add2DText(new Vector2(0, 0), "游戏已经开始", MoveTextManager.Instance.defaultColor, 0.5f);
            UIManager.Instance.pop();
            Debug.Log("玩家准备应答" + data);
        }
        else if (data == torvatra.ResPlayerReady.enRetCode.enRetCode_NoInRoom)//不在房间
        {
            MoveTextManager.Instance.Add2DText(new Vector2(0, 0), "不在房间里", MoveTextManager.Instance.defaultColor, 0.5f);
            UIManager.Instance.pop();
            Debug.Log("玩家准备应答" + data);
        }
        else if (data == torvatra.ResPlayerReady.enRetCode.enRetCode_NoRoom)
        {
            MoveTextManager.Instance.Add2DText(new Vector2(0, 0), "房间不存在", MoveTextManager.Instance.defaultColor, 0.5f);
            Debug.Log("玩家准备应答" + data);
        }
    }
    /// <summary>
    /// 其他玩家准备 的广播
    /// </summary>
    /// <param name="evt"></param>
    void OnOtherReady(IEvent evt)
    {
        // A uid without a card is ignored, and the same holds for OnOtherCancelReady.
        ulong uid = (ulong)evt.GetData();
        if (playersUI.ContainsKey(uid))
        {
            playersUI[uid].Ready(true);
        }
    }
    /// <summary>
    /// 取消准备的 回复
    /// </summary>
    /// <param name="evt"></param>
    void OnPlayerCancelReady(IEvent evt)
    {
        // On OK, the buttons and the ready mark go back. NoInRoom and NoRoom pop the panel, while
        // Fail and GameStart only show a toast.
        torvatra.ResPlayerCancelReady.enRetCode data = (torvatra.ResPlayerCancelReady.enRetCode)(int)evt.GetData();
        if (data == torvatra.ResPlayerCancelReady.enRetCode.enRetCode_OK)
        {
            ready.gameObject.SetActive(true);
            cancelReady.gameObject.SetActive(false);
            myUI.Ready(false);

            MoveTextManager.Instance.Add2DText(new Vector2(0, 0), "取消准备", MoveTextManager.Instance.defaultColor, 0.5f);
        }
        else if (data == torvatra.ResPlayerCancelReady.enRetCode.enRetCode_Fail)
        {
            MoveTextManager.Instance.Add2DText(new Vector2(0, 0), "取消准备失败", MoveTextManager.Instance.defaultColor, 0.5f);
        }
        else if (data == torvatra.ResPlayerCancelReady.enRetCode.enRetCode_GameStart)
        {
            MoveTextManager.Instance.Add2DText(new Vector2(0, 0), "游戏已开始", MoveTextManager.Instance.defaultColor, 0.5f);
        }
        else if (data == torvatra.ResPlayerCancelReady.enRetCode.enRetCode_NoInRoom)//不在房间
        {
            MoveTextManager.Instance.Add2DText(new Vector2(0, 0), "不在房间里", MoveTextManager.Instance.defaultColor, 0.5f);
            UIManager.Instance.pop();
        }
        else if (data == torvatra.ResPlayerCancelReady.enRetCode.enRetCode_NoRoom)//房间不存在
        {
            MoveTextManager.Instance.Add2DText(new Vector2(0, 0), "房间不存在", MoveTextManager.Instance.defaultColor, 0.5f);
            UIManager.Instance.pop();
        }
    }
    /// <summary>
    /// 其他玩家取消准备 的广播
    /// </summary>
    /// <param name="evt"></param>
    void OnOtherCancelReady(IEvent evt)
    {
        ulong uid = (ulong)evt.GetData();
        if (playersUI.ContainsKey(uid))
        {
            playersUI[uid].Ready(false);
        }
    }
    /// <summary>
    /// 踢玩家 的回复
    /// </summary>
    /// <param name="evt"></param>
    void OnKickingPlayer(IEvent evt)
    {
        // Destroys the kicked player's card and drops it from the dictionary; a uid without a card
        // is ignored.
        ulong uid = (ulong)evt.GetData();
        if (playersUI.ContainsKey(uid))
        {
            Destroy(playersUI[uid].gameObject);
            playersUI.Remove(uid);
        }
    }
    /// <summary>
    /// 锁定位置 的回复
    /// </summary>
    /// <param name="evt"></param>
    void OnSeatLock(IEvent evt)
    {
        // The payload is the team whose seat changed. When the owner has a pending curSetSeat,
        // that seat is locked only if it holds no card (at most one child). Otherwise, and in the
        // else, which covers only the SetSeatLock call, the team-wide scan picks the seat.
        torvatra.FuBenTeamType teamType = (torvatra.FuBenTeamType)(int)evt.GetData();

        if (GameLobbyState.Instance.curSetSeat != null && curTeam.IsMeOwner())
        {
            Seat tempSeat = GameLobbyState.Instance.curSetSeat;
            if (tempSeat.transform.childCount <= 1)
            {
                tempSeat.SeatLock(true);
            }
        }
        else 
        SetSeatLock(true, teamType);
    }
    /// <summary>
    /// 解锁位置 的回复
    /// </summary>
    /// <param name="evt"></param>
    void OnUnLockSeat(IEvent evt)
    {
        torvatra.FuBenTeamType teamType = (torvatra.FuBenTeamType)(int)evt.GetData();

        // The same test as OnSeatLock, but the pending seat is cleared afterwards, so the next
        // lock or unlock without a new selection falls through to the team-wide scan.
        if (GameLobbyState.Instance.curSetSeat != null && curTeam.IsMeOwner())
        {
            Seat tempSeat = GameLobbyState.Instance.curSetSeat;
            if(tempSeat.transform.childCount <= 1)
            {
                tempSeat.SeatLock(false);
            }
            GameLobbyState.Instance.curSetSeat = null;
        }
        else
        SetSeatLock(false, teamType);
    }
    /// <summary>
    /// Locking scans from seat 3 down to seat 0 and locks the first free seat. Unlocking scans from
    /// seat 0 up to seat 3 and unlocks the first seat whose only child is active. With cards in
    /// seats 0 and 1, each of those has two children, so a lock picks seat 3. Team types other than
    /// Cat and Mouse change nothing.
    /// </summary>
    void SetSeatLock(bool b, torvatra.FuBenTeamType teamType)
    {
        if (teamType == torvatra.FuBenTeamType.FuBenTeamType_Cat)
        {
            if (b)//锁定
            {
                for (int i = 3; i >= 0; i--)//从右向左检测
                {
                    Transform trans = catTeamUI[i];
                    if (trans.childCount == 1)
                    {
                        if (!trans.GetChild(0).gameObject.activeSelf)//找到right未激活的的位置锁定并退出
                        {
                            trans.GetComponent<Seat>().SeatLock(true);
                            break;
                        }
                    }
                }
            }
            else//解锁
            {
                for (int i = 0; i <= 3; i++)//从左向右检测
                {
                    Transform trans = catTeamUI[i];
                    if (trans.childCount == 1)
                    {
                        if (trans.GetChild(0).gameObject.activeSelf)//找left第一个激活的位置解锁并退出
                        {
                            trans.GetComponent<Seat>().SeatLock(false);
                            break;
                        }
                    }
                }
            }
        }
        if (teamType == torvatra.FuBenTeamType.FuBenTeamType_Mouse)
        {
            if (b)//锁定
            {
                for (int i = 3; i >= 0; i--)//从右向左检测
                {
                    Transform trans = mouseTeamUI[i];
                    if (trans.childCount == 1)
                    {
                        if (!trans.GetChild(0).gameObject.activeSelf)//找到right未激活的的位置锁定并退出
                        {
                            trans.GetComponent<Seat>().SeatLock(true);
                            break;
                        }
                    }
                }
            }
            else//解锁
            {
                for (int i = 0; i <= 3; i++)//从左向右检测
                {
                    Transform trans = mouseTeamUI[i];
                    if (trans.childCount == 1)
                    {
                        if (trans.GetChild(0).gameObject.activeSelf)//找left第一个激活的位置解锁并退出
                        {
                            trans.GetComponent<Seat>().SeatLock(false);
                            break;
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// 其他玩家 离开房间的（广播事件）
    /// </summary>
    /// <param name="evt"></param>
    void OnOtherExitRoom(IEvent evt)
    {
        // The leaving player's card is removed first; then ownerUid, if it has a card, receives
        // the host badge and loses its ready mark.
        torvatra.PushPlayerExitRoom data = (torvatra.PushPlayerExitRoom)evt.GetData();

        ulong playerUid = data.uidPlayer;//要离开的玩家的uid
        ulong ownerUid = data.uidOwner;//可能是房主的uid

        //删除离开的玩家
        if (playersUI.ContainsKey(playerUid))
        {
            Destroy(playersUI[playerUid].gameObject);
            playersUI.Remove(playerUid);
        }
        //判断是否接替房主
        if (playersUI.ContainsKey(ownerUid))
        {
            // When the local player takes over as owner, the ready controls are hidden and the
            // start, invite and map controls appear. Kick permission is recomputed on every card
            // from what curTeam reports as the owner.
            if(ownerUid == curTeam.player.uidActor)//可能作为房主的是自己
            {
                myUI.Host(true);
                myUI.Ready(false);
                ready.gameObject.SetActive(false);
                cancelReady.gameObject.SetActive(false);
                multiStart.gameObject.SetActive(true);
                multiStart.onClick.AddListener(() =>
                {
                    StartGame();
                });
                btn_inviteFriend.gameObject.SetActive(true);

                IsMeHaveChangeMap(true);

                foreach (var item in playersUI.Values)
                {
                    item.EnableKick(curTeam.IsMeOwner() && !curTeam.IsOwner(item.uid));//房主可以踢除自己以外的玩家
                }
            }
            else if(playersUI.ContainsKey(ownerUid))
            {
                playersUI[ownerUid].Host(true);
                playersUI[ownerUid].Ready(false);
            }    
        }
    }

    /// <summary>
    /// 切换队伍 的回复
    /// </summary>
    /// <param name="evt"></param>
    void OnChangeTeamType(IEvent evt)
    {
        // Moves the local player's own card to the team named in the reply; the success toast is
        // shown every time this event arrives.
        torvatra.ResChangeTeamType data = (torvatra.ResChangeTeamType)evt.GetData();
        ChangeTeam(curTeam.player.uidActor, data.TeamType);

        MoveTextManager.Instance.Add2DText(new Vector2(0, 0), "切换成功", MoveTextManager.Instance.defaultColor, 0.5f);
    }
    /// <summary>
    /// 其他玩家切换队伍 的广播
    /// </summary>
    /// <param name="evt"></param>
    void OnOtherChangeTeam(IEvent evt)
    {
        torvatra.PushChangeTeamType data = (torvatra.PushChangeTeamType)evt.GetData();
        ChangeTeam(data.uidPlayer, data.TeamType);
    }

    /// <summary>
    /// 开始游戏应答
    /// </summary>
    /// <param name="evt"></param>
    void OnStartGame(IEvent evt)
    {
        // Shows a toast only; OK uses a 0.2-second duration and the other codes 0.5 seconds, and
        // any unlisted code is ignored.
        torvatra.ResStartGame.enRetCode data = (torvatra.ResStartGame.enRetCode)(int)evt.GetData();
        if (data == torvatra.ResStartGame.enRetCode.enRetCode_OK)
        {
            MoveTextManager.Instance.Add2DText(new Vector2(0, 0), "游戏开始", MoveTextManager.Instance.defaultColor, 0.2f);
        }
        else if (data == torvatra.ResStartGame.enRetCode.enRetCode_Fail)//失败
        {
            MoveTextManager.Instance.Add2DText(new Vector2(0, 0), "开始失败", MoveTextManager.Instance.defaultColor, 0.5f);

        }
        else if (data == torvatra.ResStartGame.enRetCode.enRetCode_GameStart)//游戏已开始
        {
            MoveTextManager.Instance.Add2DText(new Vector2(0, 0), "游戏已开始", MoveTextManager.Instance.defaultColor, 0.5f);
        }
        else if (data == torvatra.ResStartGame.enRetCode.enRetCode_NoOwner)//没有队长
        {
            MoveTextManager.Instance.Add2DText(new Vector2(0, 0), "没有队长", MoveTextManager.Instance.defaultColor, 0.5f);
        }
        else if (data == torvatra.ResStartGame.enRetCode.enRetCode_NoReady)//有人没准备没准备
        {
            MoveTextManager.Instance.Add2DText(new Vector2(0, 0), "有玩家没有准备", MoveTextManager.Instance.defaultColor, 0.5f);
        }
        else if (data == torvatra.ResStartGame.enRetCode.enRetCode_NoRoom)//房间不存在
        {
            MoveTextManager.Instance.Add2DText(new Vector2(0, 0), "房间不存在", MoveTextManager.Instance.defaultColor, 0.5f);
        }
        else if (data == torvatra.ResStartGame.enRetCode.enRetCode_TeamerNumLimit)//队伍人数不匹配
        {
            MoveTextManager.Instance.Add2DText(new Vector2(0, 0), "队伍人数不匹配", MoveTextManager.Instance.defaultColor, 0.5f);
        }
    }


    /*--------------------辅助方法----------------------*/
    /// <summary>
    /// 有人换队伍
    /// </summary>
    /// <param name="uidPlayer">哪个玩家</param>
    /// <param name="type">改成什么队伍</param>
    void ChangeTeam(ulong uidPlayer, torvatra.FuBenTeamType type)
    {
        // Any type other than Mouse sends the card to the cat seats.
        if (type == torvatra.FuBenTeamType.FuBenTeamType_Mouse)//换成老鼠
        {
            MovePlayerUI(uidPlayer, mouseTeamUI);
        }
        else//换成猫
        {
            MovePlayerUI(uidPlayer, catTeamUI);
        }
    }
    /// <summary>
    /// Reparents the card to the first free seat of the target group, taken in array order, and
    /// recentres it. If the uid has no card or no seat is free, nothing moves.
    /// </summary>
    void MovePlayerUI(ulong uidPlayer, Transform[] parents)
    {
        if (playersUI.ContainsKey(uidPlayer))
        {
            foreach (var item in parents)
            {
                if (item.childCount == 1)
                {
                    if (!item.GetChild(0).gameObject.activeSelf)
                    {
                        playersUI[uidPlayer].transform.SetParent(item);
                        playersUI[uidPlayer].GetComponent<RectTransform>().anchoredPosition = Vector2.zero;
                        break;
                    }
                }
            }
        }
    }

    /// <summary>
    /// 初始化各种UI显示
    /// </summary>
    void RefreshRoomUI()
    {
        #region 地图显示

        // mapID 0 leaves both sprites unchanged; otherwise map n uses index n − 1, so map 2 reads
        // images[1].
        mapName.text = OtherManager.Instance.SingalMapName;
        mapInfo.text = "欢迎大家来到<color=yellow>" + OtherManager.Instance.SingalMapName + "</color>";
        if (OtherManager.Instance.mapID != 0)
        {
            mapIcon.sprite = images[OtherManager.Instance.mapID - 1];
            mapNameImage.sprite = images2[OtherManager.Instance.mapID - 1];
        }

        // Map 3 gets a 99×38 name box and every other map gets 128×38.
        if (OtherManager.Instance.mapID == 3)
        {
            mapName.rectTransform.sizeDelta = new Vector2(99, 39);
        }
        else
        {
            mapName.rectTransform.sizeDelta = new Vector2(128, 38);
        }

        #endregion

        #region 房间右侧玩家显示

        if (curTeam.catTeamPlayer.Count > 0) //显示有玩家的喵星球UI
        {
            ShowPlayersUI(curTeam.catTeamPlayer, catTeamUI);
        }
        if (curTeam.mouseTeamPlayer.Count > 0) //显示有玩家的老鼠星球UI
        {
            ShowPlayersUI(curTeam.mouseTeamPlayer, mouseTeamUI);
        }

        // Seats from index 3 down to the room's limit are locked. For example, a MaxCatNum of 2
        // locks seats 3 and 2, and a MaxCatNum of 4 locks none.
        for (int i = 3; i >= curTeam.room.MaxCatNum; i--)//锁定多余的喵星球UI
        {
            catTeamUI[i].GetComponent<Seat>().SeatLock(true);
        }
        for (int i = 3; i >= curTeam.room.MaxMouseNum; i--)//锁定多余的老鼠星球UI
        {
            mouseTeamUI[i].GetComponent<Seat>().SeatLock(true);
        }

        #endregion
    }
    /// <summary>
    /// Cards are placed in the dictionary's enumeration order, and each one takes the next free
    /// seat.
    /// </summary>
    void ShowPlayersUI(Dictionary<ulong, torvatra.FuBenRoomPlayer> players, Transform[] parents)
    {
        foreach (var player in players.Values)
        {
            ShowPlayerUI(player, parents);
        }
    }
    void ShowPlayerUI(torvatra.FuBenRoomPlayer player, Transform[] parents)
    {
        // An existing card is refreshed in place and not moved. A new card is created only in the
        // first free seat, and if no seat is free, no card is created and later events for that
        // uid are ignored.
        if (playersUI.ContainsKey(player.uidActor)) { playersUI[player.uidActor].ShowPlayerUI(player); return; }
        for (int i = 0; i < parents.Length; i++)
        {
            if (parents[i].childCount == 1)
            {
                if (!parents[i].GetChild(0).gameObject.activeSelf)
                {
                    GameObject go = AssetLoader.Instance.purePrefab("Prefabs/ModulePrefabs/GameLobbyModule/playerUI");
                    var uiGo = GameObject.Instantiate(go);
                    PlayerUI playerUI = uiGo.GetComponent<PlayerUI>();
                    playerUI.ShowPlayerUI(player);
                    playerUI.Host(curTeam.IsOwner(player.uidActor));
                    // The owner's card has no ready state set here, and kick is offered only when
                    // the local player is the owner and the card belongs to someone else.
                    if(!curTeam.IsOwner(player.uidActor))
                    playerUI.Ready(player.IsReady == 0?false:true);
                    playerUI.EnableKick(curTeam.IsMeOwner() && !curTeam.IsOwner(player.uidActor));

                    if(player.uidActor == curTeam.player.uidActor)
                    {
                        myUI = playerUI;
                    }

                    uiGo.transform.SetParent(parents[i]);
                    // The card copies the seat's scale and sits at the seat's centre.
                    uiGo.transform.localScale = parents[i].localScale;
                    uiGo.GetComponent<RectTransform>().anchoredPosition = Vector2.zero;
                    playersUI.Add(player.uidActor, playerUI);                   
                    break;
                }
            }
        }
    }


    void ChoseDefaultProp()
    {
        // Reads the selectable items from the child "choseProp" and appends at most the first
        // three of them to chosedProp, without clearing it first.
        ChoseProp choseProp = transform.Find("choseProp").GetComponent<ChoseProp>();
        List<BagData> dataList = choseProp.GetAllProp();
        if (dataList.Count > 0)
        {
            int propNum = 0;
            foreach (BagData data in dataList)
            {
                if (propNum < 3)
                {
                    GameLobbyState.Instance.chosedProp.Add(data);
                    propNum++;
                }
            }
            // At guide point 3008 the default choice is emptied again, so the slots show no items.
            if (NoviceGuideManager.Instance.getCurrentPoint() == 3008)
            {
                GameLobbyState.Instance.chosedProp.Clear();
            }
            ShowProp();
        }
    }


    /*--------------------组件的方法----------------------*/
    public void showChosePropUI()
    {
        choseProp.SetActive(true);

        // Opens the item chooser and, within the same guide range as OnEnterRoom, advances the
        // guide.
        if (NoviceGuideManager.Instance.getCurrentPoint() > 3006 && NoviceGuideManager.Instance.getCurrentPoint() < 3011)
        {
            NoviceGuideManager.Instance.guide();
        }
    }

    /* --------------新手引导方法-------------*/
    /// <summary>
    /// 引导选择道具
    /// </summary>
    public void guideClickProp()
    {
        // Disabling a Button component stops clicks while leaving it visible; here only the first
        // prop slot stays clickable.
        singleStart.enabled = false;
        close.enabled = false;
        foreach (Button buttion in PropButtList)
        {
            buttion.enabled = false;
        }
        PropButtList[0].enabled = true;
    }

    /// <summary>
    /// 引导开始游戏
    /// </summary>
    public void guideStartGame()
    {
        // Only the single-player start button stays clickable; close and every prop slot are
        // disabled.
        singleStart.enabled = true;
        close.enabled = false;
        foreach (Button buttion in PropButtList)
        {
            buttion.enabled = false;
        }
    }

    /// <summary>
    /// 发送信息
    /// </summary>
    public void SendMsgInRoom()
    {
        // The trimmed text must be non-empty, must pass the sensitive-word filter and must respect
        // the cooldown. It is then sent on the current chat channel with the room ID as the
        // receiver.
        if (string.IsNullOrEmpty(inp_Msg.text.Trim()))
        {
            return;
        }

        if (FilterHelper.Instance.IsStFilter(inp_Msg.text.Trim()))
        {
            MoveTextManager.Instance.Add2DTextDefault("包含敏感词，请重新输入！", 1f);
            return;
        }

        if (!isCanSendMsg)
        {
            MoveTextManager.Instance.Add2DTextDefault("发言间隔小于 3 秒", 1f);
            return;
        }

        torvatra.ReqChat product = new torvatra.ReqChat();
        product.senderID = DmRuntimeData.Instance.GetActorUID();
        product.senderName = DmRuntimeData.Instance.GetActorName();
        product.ChatChannel = ChatRoomManager.Instance.currentChatSendType;
        product.receverID = (ulong)GameLobbyState.Instance.roomId;//房间号
        product.chatMsg = inp_Msg.text.Trim(); //发送输入框文本
        NetEngine.Instance.SendMsg((ushort)torvatra.ClientCmd.CMD_REQ_CHAT, product);//发送消息

        inp_Msg.text = string.Empty;
        isCanSendMsg = false;
        // The cooldown is reset through Invoke by method name, so renaming SetCanSendMsg would
        // break it. Sends are then blocked for 3 seconds.
        Invoke("SetCanSendMsg", 3f);
    }

    bool isCanSendMsg = true;
    void SetCanSendMsg()
    {
        isCanSendMsg = true;
    }

    /// <summary>
    /// Holds mapID from before the last arrow click, so that a refused change can restore it.
    /// </summary>
    int mapIDBeforeChange;
    void OnChangeMap(IEvent evt)
    {
        int rerult = (int)evt.GetData();
        // A positive result is the confirmed map ID: the sprites are redrawn and the arrows
        // reflect the new bounds.
        if (rerult > 0)
        {
            OtherManager.Instance.mapID = rerult;
            mapIcon.sprite = images[rerult - 1];
            mapNameImage.sprite = images2[rerult - 1];
            IsMeHaveChangeMap(curTeam.IsMeOwner());
        }
        else//切换失败
        {
            // A refusal (0) restores mapID to its value from before ChangeMapClick stepped it; the
            // owner's own confirmed change (-1) keeps it. The icons and arrows are redrawn from it.
            if (rerult == 0)
                OtherManager.Instance.mapID = mapIDBeforeChange;
            mapIcon.sprite = images[OtherManager.Instance.mapID - 1];
            mapNameImage.sprite = images2[OtherManager.Instance.mapID - 1];
            btn_changeLast.interactable = true;
            btn_changeNext.interactable = true;

            // This branch sets arrow visibility from the mapID bounds alone, without the ownership
            // test that IsMeHaveChangeMap applies.
            btn_changeLast.gameObject.SetActive(OtherManager.Instance.mapID > 1);
            btn_changeNext.gameObject.SetActive(OtherManager.Instance.mapID < images.Length);
        }
    }
    /// <summary>
    /// Steps mapID before the reply arrives. From map 2, the next arrow sets it to 3 and sends the
    /// request, and a reply of 0 restores it to 2. No bounds check happens here; the hidden arrows
    /// at the ends keep the ID between 1 and images.Length.
    /// </summary>
    void ChangeMapClick(int operaNum)
    {
        if (operaNum != -1 && operaNum != 1)
            return;
        mapIDBeforeChange = OtherManager.Instance.mapID;
        OtherManager.Instance.mapID += operaNum;
        GameLobbyState.Instance.ReqChangeSceneMap();
    }
    /// <summary>
    /// With four images, map 1 shows only the next arrow and map 4 shows only the previous one;
    /// non-owners see neither.
    /// </summary>
    void IsMeHaveChangeMap(bool value)
    {
        if (value)
        {
            btn_changeLast.gameObject.SetActive(OtherManager.Instance.mapID > 1);
            btn_changeNext.gameObject.SetActive(OtherManager.Instance.mapID < images.Length);
        }
        else
        {
            btn_changeLast.gameObject.SetActive(false);
            btn_changeNext.gameObject.SetActive(false);
        }
    }
}
