/*
 * Runs the multiplayer room-list screen. Awake wires the difficulty buttons and the find, create
 * and quick-start buttons, and listens for Message_Show_RoomsUI to call Enter. Enter selects
 * Common difficulty, which requests page 1, then subscribes to the room-list, player-count,
 * replace and remove events and sets a g_timer timeout for RefreshRoomInfo. Leave destroys the
 * rows and undoes those subscriptions and the timer, and Close calls Leave before popping the UI.
 * Room data comes from GameLobbyState.gameLobbyData, and roomsUI maps RoomID to its row widget.
 */
using ValnoZa;
using System.Collections.Generic;
using torvatra;
using UnityEngine;
using UnityEngine.UI;

public class ChoseRoom : EventDispatcherProxy
{
    /// <summary>
    /// Maps RoomID to the row widget shown under roomListNode.
    /// </summary>
    private Dictionary<int, RoomUI> roomsUI = new Dictionary<int, RoomUI>();
    public Text curPageT1;
    public Text curPageT2;
    public Text totalPageT;
    public Button generalMode;
    public Button hardMode;
    public Button hellMode;

    public Button findRoomBtn;
    public Button createRoomBtn;
    public Button quickStartBtn;

    public Transform roomListNode;

    public TorvatraFuBenLevel gameLevel;//选择的游戏房间的难度
    private List<FuBenRoomInfo> roomList;
    /// <summary>
    /// This is the local page counter used for requests. The labels show the server's curPage from
    /// gameLobbydata instead.
    /// </summary>
    private int curPage = 1;
    private LobbyData gameLobbydata = new LobbyData();

    void Awake()
    {

        generalMode.onClick.AddListener(() =>
        {
            SelectMode(TorvatraFuBenLevel.TorvatraFuBenLevel_Common);
        });
        hardMode.onClick.AddListener(() =>
        {
            SelectMode(TorvatraFuBenLevel.TorvatraFuBenLevel_Hard);
        });
        hellMode.onClick.AddListener(() =>
        {
            SelectMode(TorvatraFuBenLevel.TorvatraFuBenLevel_Hell);
        });

        findRoomBtn.onClick.AddListener(FindRoom);
        createRoomBtn.onClick.AddListener(CreateRoom);
        quickStartBtn.onClick.AddListener(QuickEnterRoom);

        // Enter stays registered for the whole life of this object and is detached in OnDestroy.
        // The other listeners are added in Enter and removed in Leave.
        GameLobbyState.Instance.AddListener((int)GameLobbyEventType.Message_Show_RoomsUI, this, Enter);

    }

    void OnDestroy()
    {
        GameLobbyState.Instance.DetachListener((int)GameLobbyEventType.Message_Show_RoomsUI, this, Enter);

    }
    /// <summary>
    /// 进入房间列表界面
    /// </summary>
    /// <param name="evt"></param>

    public void Enter(IEvent evt)
    {
        // SelectMode resets the view to Common and page 1 and sends the first list request.
        SelectMode(TorvatraFuBenLevel.TorvatraFuBenLevel_Common); 
        GameLobbyState.Instance.AddListener((int)GameLobbyEventType.Message_Get_RoomList, this, OnRoomListUpdate);
        GameLobbyState.Instance.AddListener((int)GameLobbyEventType.Message_PlayerNum_Update, this, OnPlayerNumUpdate);
        GameLobbyState.Instance.AddListener((int)GameLobbyEventType.Message_ReplaceOneRoom, this, OnReplaceRoom);
        // A RemoveRoom event calls Leave, which clears every row and every subscription, not just
        // one room.
        GameLobbyState.Instance.AddListener((int)GameLobbyEventType.Message_RemoveRoom, this, Leave);
        // RefreshRoomInfo runs through g_timer with a value of 5. Leave removes it using the same
        // method delegate.
        Foundation.Facade.g_timer.SetTimeout(5, RefreshRoomInfo);
    }

    //离开房间列表界面
    void Leave(IEvent evt)
    {
        foreach (Transform item in roomListNode)
        {
            Destroy(item.gameObject);
        }
        roomsUI.Clear();
        
        GameLobbyState.Instance.DetachListener((int)GameLobbyEventType.Message_Get_RoomList, this, OnRoomListUpdate);
        GameLobbyState.Instance.DetachListener((int)GameLobbyEventType.Message_PlayerNum_Update, this, OnPlayerNumUpdate);
        GameLobbyState.Instance.DetachListener((int)GameLobbyEventType.Message_ReplaceOneRoom, this, OnReplaceRoom);
        GameLobbyState.Instance.DetachListener((int)GameLobbyEventType.Message_RemoveRoom, this, Leave);
        Foundation.Facade.g_timer.RemoveTimeout(RefreshRoomInfo);
    }

    /// <summary>
    /// 关闭
    /// </summary>
    public void Close()
    {
        // Leave ignores its event argument, so null is fine here.
        Leave(null);

        UIManager.Instance.pop();

        GameLobbyState.Instance.lobbyPhase = GameLobbyPhase.Phase_ChoseMode;

    }

    /// <summary>
    /// 查找房间按钮
    /// </summary>
    public void FindRoom()
    {
        GameObject obj = AssetLoader.Instance.loadPrefab("Prefabs/ModulePrefabs/GameLobbyModule/FindRoom",GlobalVar.center);
        
        obj.GetComponent<FindRoom>().Enter();
    }
    /// <summary>
    /// 创建房间按钮
    /// </summary>
    public void CreateRoom()
    {
       // A power value below 5 blocks room creation with a floating message. QuickEnterRoom and
       // ChoseScene.Confirm use the same limit.
       if (DmRuntimeData.Instance.GetMyPowerData().value<5)
       {
            MoveTextManager.Instance.Add2DTextDefault("体力值不足！");
            return;
       }
        UIManager.Instance.push("createRoom", "Prefabs/ModulePrefabs/GameLobbyModule/CreateRoom");
        
    }
    /// <summary>
    /// 快速开始
    /// </summary>
    public void QuickEnterRoom()
    {
        if (DmRuntimeData.Instance.GetMyPowerData().value < 5)
        {
            MoveTextManager.Instance.Add2DTextDefault("体力值不足！");
            return;
        }
        ReqQuickEnterRoom req = new ReqQuickEnterRoom();
        req.FuBenLevel = gameLevel;
        NetEngine.Instance.SendMsg<ReqQuickEnterRoom>((ushort)ClientCmd.CMD_REQ_QUICK_ENTER_ROOM, req);
        // The standby overlay stays up until QuickEnterRoomRes hides it.
        UIManager.Instance.showStandby();
       
    }
    /// <summary>
    /// 控制当前页码翻页
    /// </summary>
    /// <param name="isNextPage">要翻到的页码</param>
    public void TurnPage(bool isNextPage)
    {

        if (isNextPage)
        {
            // This compares against totalPage from the latest list reply. For example, at curPage
            // 3 with totalPage 3 a message shows, and at curPage 2 page 3 is requested. curPage
            // changes before the request is sent.
            if (curPage == gameLobbydata.totalPage)
            {
                MoveTextManager.Instance.Add2DText(new Vector2(0, 0), "已经是最后一页了", MoveTextManager.Instance.defaultColor, 0.5f);

            }
            else
            {
                GetRoomList(++curPage);
            }
        }
        else
        {
            if (curPage == 1)
            {
                MoveTextManager.Instance.Add2DText(new Vector2(0, 0), "已经是第一页了", MoveTextManager.Instance.defaultColor, 0.5f);

            }
            else
            {
                GetRoomList(--curPage);
            }
        }
    }
    /// <summary>
    /// 游戏房间列表发生变化时候
    /// </summary>
    /// <param name="evt"></param>
    private void OnRoomListUpdate(IEvent evt)
    {

        // This takes GameLobbyState's data object as a whole, not a copy, and then redraws the
        // page labels and every row.
        gameLobbydata = GameLobbyState.Instance.gameLobbyData;
        ShowPageInfo();
        ShowRoomInfo();
    }
    /// <summary>
    /// 点击快速进入房间的房间结果
    /// </summary>
    public void QuickEnterRoomRes(ResQuickEnterRoom.enRetCode iRet, FuBenRoomInfo room)
    {
        // The standby overlay is hidden for every result. Codes other than the three checked below
        // do nothing else.
        UIManager.Instance.hideStandBy();
        if (iRet == ResQuickEnterRoom.enRetCode.enRetCode_Success)
        {
            GameLobbyState.Instance.CurRoom = room;
        }
        else if (iRet == ResQuickEnterRoom.enRetCode.enRetCode_Fail)
        {
            MoveTextManager.Instance.Add2DText(new Vector2(0, 0), "加入失败，请稍后重试", MoveTextManager.Instance.defaultColor, 0.5f);
            Debug.Log(iRet);

        }
        else if (iRet == ResQuickEnterRoom.enRetCode.enRetCode_NoRoom)
        {
            MoveTextManager.Instance.Add2DText(new Vector2(0, 0), "没有可以加入的房间", MoveTextManager.Instance.defaultColor, 0.5f);
            Debug.Log(iRet);

        }

    }

    private void OnPlayerNumUpdate(IEvent evt)
    {
        // The event carries a room ID. Rooms missing from allRooms are ignored.
        int id = evt.GetInt();
        if (gameLobbydata.allRooms.ContainsKey(id))
        {
            // A room with zero or fewer players has its row destroyed and is deleted from the
            // lobby data. Otherwise the row shows the new count against a fixed maximum of 8.
            if (gameLobbydata.allRooms[id].CurrentNum <= 0)
            {
                if (roomsUI.ContainsKey(id))
                {
                    Destroy(roomsUI[id].gameObject);
                    roomsUI.Remove(id);
                }
                gameLobbydata.DeleteOneRoom(id);
            }
            else
            {
                if (roomsUI.ContainsKey(id))
                {
                    roomsUI[id].UpdateRoomInfo(gameLobbydata.allRooms[id].CurrentNum, 8);
                }
            }

        }
    }

    private void OnReplaceRoom(IEvent evt)
    {
        ShowRoomInfo();
    }
    /// <summary>
    /// 按钮点击事件
    /// </summary>
    /// <param name="gm"></param>
    private void SelectMode(TorvatraFuBenLevel gm)
    {
        SetMode(gm);
        // The chosen difficulty's button is made non-interactable so it reads as selected, and the
        // other two are enabled again.
        if (gm == TorvatraFuBenLevel.TorvatraFuBenLevel_Common)
        {
            generalMode.interactable = false;
            hardMode.interactable = true;
            hellMode.interactable = true;

        }
        else if (gm == TorvatraFuBenLevel.TorvatraFuBenLevel_Hard)
        {
            generalMode.interactable = true;
            hardMode.interactable = false;
            hellMode.interactable = true;
        }
        else if (gm == TorvatraFuBenLevel.TorvatraFuBenLevel_Hell)
        {
            generalMode.interactable = true;
            hardMode.interactable = true;
            hellMode.interactable = false;

        }
    }
    /// <summary>
    /// This also writes the level into GameLobbyState and resets to page 1 before requesting, so
    /// changing difficulty always starts from the first page.
    /// </summary>
    private void SetMode(TorvatraFuBenLevel gm)
    {
        gameLevel = gm;
        GameLobbyState.Instance.gameLevel = gameLevel;
        curPage = 1;
        GetRoomList(curPage);
    }

    /// <summary>
    /// Rebuilds every row from scratch. Destroy only takes effect at the end of the frame, so old
    /// rows stay under roomListNode until then. Because roomsUI was just cleared, the update branch
    /// only runs when a RoomID repeats within this pass.
    /// </summary>
    private void ShowRoomInfo()
    {
        foreach (Transform item in roomListNode)
        {
            Destroy(item.gameObject);
        }
        roomsUI.Clear();
        GameObject pageRoomNode = AssetLoader.Instance.purePrefab("Prefabs/ModulePrefabs/GameLobbyModule/room");
        foreach (var item in gameLobbydata.allRooms.Values)
        {
            if (!roomsUI.ContainsKey(item.RoomID))
            {

                GameObject temp = GameObject.Instantiate(pageRoomNode);

                temp.transform.SetParent(roomListNode);
                temp.transform.localScale = roomListNode.localScale;
                temp.GetComponent<RectTransform>().anchoredPosition = Vector2.zero;
                RoomUI t = temp.GetComponent<RoomUI>();
                t.SetRoomInfo(item);
                roomsUI.Add(item.RoomID, t);

            }
            else
            {
                roomsUI[item.RoomID].SetRoomInfo(item);
            }
        }

    }

    /// <summary>
    /// Every ID must be in roomsUI. TryGetValue leaves roomui null for a missing ID, and
    /// roomui.gameObject then throws.
    /// </summary>
    private void DeleteRoomInfo(List<int> ids)
    {
        foreach (int id in ids)
        {
            RoomUI roomui;
            roomsUI.TryGetValue(id, out roomui);
            roomsUI.Remove(id);
            Destroy(roomui.gameObject);
        }

    }

    private void ShowPageInfo()
    {
        // Both current-page labels show the same server value.
        curPageT1.text = gameLobbydata.curPage.ToString();
        curPageT2.text = curPageT1.text;
        totalPageT.text = gameLobbydata.totalPage.ToString();
    }

    private void GetRoomList(int page)
    {
        GameLobbyState.Instance.ReqGetRoomList(page);
    }

    /// <summary>
    /// This timer callback ignores its argument and asks again for the page currently held in
    /// curPage.
    /// </summary>
    private void RefreshRoomInfo(object o)
    {
      GetRoomList(curPage);
    }

}
