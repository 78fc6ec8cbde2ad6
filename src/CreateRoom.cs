/*
 * Drives the room-creation panel: it keeps the chosen map, room name and password, checks them in
 * ConfirmCreate and sends a create-room request while a standby screen shows. The reply arrives as
 * event 120005, subscribed in Awake and dropped in OnDestroy, and CreateRoomRes handles it. On
 * success it builds a MyTeam owned by the local actor and makes it the lobby's current team. It
 * then swaps this panel for the room view and raises event 120007. mapID is the shared state: it
 * picks the highlighted button, both map sprites and the value copied into OtherManager.
 */
using System.Collections.Generic;
using ValnoZa;
using UnityEngine;
using UnityEngine.UI;
using torvatra;
 
public class CreateRoom : EventDispatcherProxy {

    public InputField roomNameInput;
    public InputField passwordInput;
    public List<Button> selectSceneBtnList;                     //场景按钮列表
    public GameObject[] lockList;                               //场景按钮解锁Icon列表
    private string roomName;
    /// <summary>
    /// This is 1-based, so 1 selects the first button and sprite; 0 means no usable map, and
    /// ConfirmCreate rejects it.
    /// </summary>
    private int mapID;                                          //地图ID
    private string passWord;
    public Sprite[] images;
    public Sprite[] images2;
    public Image mapImage;
    public Image mapName;

	public void Awake () {
        GameLobbyState.Instance.AddListener(120005, this, OnCreateRoom);
        // Publishes this instance on the lobby state; OnDestroy clears the reference again along
        // with the listener.
        GameLobbyState.Instance.multCreateRoom = this;
    }

    public void OnDestroy()
    {
        GameLobbyState.Instance.DetachListener(120005, this, OnCreateRoom);
        GameLobbyState.Instance.multCreateRoom = null;
    }

    void Start()
    {
        roomNameInput.text = "躲躲风暴";
        roomName = "躲躲风暴";
        // Null means no password is sent unless SetPassWord runs from the input field.
        passWord = null;
        mapID = 1;
        RefreshSelectBtnView();
    }

    public void Close()
    {
        GameLobbyState.Instance.lobbyPhase = GameLobbyPhase.Phase_ChoseRoom;
        UIManager.Instance.pop();
    }

    public void SetScenesStute(bool value)
    {
        // lockList is indexed in step with the button list, so it needs at least as many entries.
        for (int i = 0; i < selectSceneBtnList.Count; i++)
        {
            selectSceneBtnList[i].interactable = value;
            lockList[i].SetActive(!value);
        }
        // Map 1 is shown first so the refresh runs with a valid index; clearing mapID to 0
        // afterwards leaves the map-1 view on screen but makes ConfirmCreate refuse until a map is
        // picked.
        SelectBtnClickHandler(1);
        if(!value)
        {
            mapID = 0;
        }
    }

    public void SelectBtnClickHandler(int index)
    {
        mapID = index;
        RefreshSelectBtnView();
    }

    private void RefreshSelectBtnView()
    {
        // Converts the 1-based mapID to a button index: mapID 2 gives index 1, so the second
        // button is disabled and shows its SelectImg child.
        int i = mapID - 1;
        int j = selectSceneBtnList.Count;
        for (int n = 0; n < j; n++)
        {
            if (n == i)
            {
                selectSceneBtnList[n].interactable = false;
                selectSceneBtnList[n].transform.Find("SelectImg").gameObject.SetActive(true);
            }
            else
            {
                // Buttons whose lock child is active are left as they are, so a locked scene stays
                // non-interactable.
                if (selectSceneBtnList[n].transform.Find("lock").gameObject.activeSelf == false)
                {
                    selectSceneBtnList[n].interactable = true;
                    selectSceneBtnList[n].transform.Find("SelectImg").gameObject.SetActive(false);
                }
            }
        }
        // Both sprite arrays are read at mapID - 1, so mapID must lie between 1 and each array's
        // length here.
        mapImage.sprite = images[mapID - 1];
        mapName.sprite = images2[mapID - 1];
        if (mapID == 3)
            mapName.rectTransform.sizeDelta = new Vector2(99, 39);
        else
            mapName.rectTransform.sizeDelta = new Vector2(128, 38);
        OtherManager.Instance.mapID = mapID;

    }

    public void SetRoomName()
    {
        roomName = roomNameInput.text.Trim();
    }


    public void SetPassWord()
    {
        passWord = passwordInput.text;
    } 

    public void ConfirmCreate()
    {
        // MapID is copied into the request before it is checked; nothing is sent on any early
        // return.
        ReqCreateRoom req = new ReqCreateRoom();
        req.FuBenLevel = ChoseDiff.GetLevel();
        req.MapID = mapID;
        // Checks run in the order map, empty name, FilterHelper, then length, and the first
        // failure shows a short message and returns. A seven-character name passes the first three
        // checks and stops at the limit of 6.
        if (mapID < 1)
        {
            MoveTextManager.Instance.Add2DText(new Vector2(0, 0), "还没选择关卡", MoveTextManager.Instance.defaultColor, 0.5f);
            return;
        }

        if (string.IsNullOrEmpty(roomName))
        {
            MoveTextManager.Instance.Add2DText(new Vector2(0, 0), "房间名不能为空", MoveTextManager.Instance.defaultColor, 0.5f);
            return;
        }
        if(FilterHelper.Instance.IsStFilter(roomName))
        {
            MoveTextManager.Instance.Add2DText(new Vector2(0, 0), "包含敏感词，请重新输入", MoveTextManager.Instance.defaultColor, 0.5f);
            return;
        }
        if(roomName.Length < 1)
        {
            MoveTextManager.Instance.Add2DText(new Vector2(0, 0), "房间名太短", MoveTextManager.Instance.defaultColor, 0.5f);
            return;
        }
        if (roomName.Length > 6)
        {
            MoveTextManager.Instance.Add2DText(new Vector2(0, 0), "房间名太长", MoveTextManager.Instance.defaultColor, 0.5f);
            return;
        }
        req.RoomName = roomName;

        // Traced through the checks below: "12" is refused, "" sends no password, and "1234" is
        // sent as typed.
        if (passWord != null)
        {
            // An empty password counts as none; any other length than 4 is rejected. Only length 4
            // is sent.
            if (passWord.Length != 4 && passWord.Length > 0)
            {
                MoveTextManager.Instance.Add2DText(new Vector2(0, 0), "密码长度不符，请输入四位数密码或为空！！！！", MoveTextManager.Instance.defaultColor, 0.5f);
                return;
            }
            if(passWord.Length == 4)
                req.Password = passWord;              
        }

        NetEngine.Instance.SendMsg<ReqCreateRoom>((ushort)ClientCmd.CMD_REQ_CREATE_ROOM, req);
        UIManager.Instance.showStandby();
    }

    public void CancelCreate()
    {
        Close();
    }

    private void OnCreateRoom(IEvent evt)
    {
        // The event payload is cast straight to ResCreateRoom; any other payload type throws
        // InvalidCastException.
        ResCreateRoom res = (ResCreateRoom)evt.GetData();       
        CreateRoomRes(res);
    }
    private void CreateRoomRes (ResCreateRoom data)
    {
        if(data.iRet == ResCreateRoom.enRetCode.enRetCode_Success)
        {
            // The owner uid is the local actor, so the MyTeam constructor builds player, which is
            // then added as the only cat member.
            MyTeam _myTeam = new MyTeam(data.RoomID, mapID, roomName, DmRuntimeData.Instance.GetActorUID(), FuBenTeamType.FuBenTeamType_Cat);
            _myTeam.catTeamPlayer.Add(_myTeam.player.uidActor, _myTeam.player);
            GameLobbyState.Instance.CurTeam = _myTeam;
            // Pops this panel before pushing the room view, so the room replaces it on the UI
            // stack.
            UIManager.Instance.pop();
            UIManager.Instance.push("myRoom", "Prefabs/ModulePrefabs/GameLobbyModule/MyRoom", null);
            GameLobbyState.Instance.lobbyPhase = GameLobbyPhase.Phase_EnterRoom;
            GameLobbyState.Instance.TriggerEvent(new GameEvent(120007, GameLobbyState.Instance));
            MoveTextManager.Instance.Add2DText(new Vector2(0, 0), "创建成功", MoveTextManager.Instance.defaultColor, 0.5f);
            return;
        }
        // Each failure code only shows a message and leaves the panel open; a code not listed here
        // does nothing.
        if (data.iRet == ResCreateRoom.enRetCode.enRetCode_Fail)
        {
            MoveTextManager.Instance.Add2DText(new Vector2(0, 0), "创建失败", MoveTextManager.Instance.defaultColor, 0.5f);
            return;
        }
        if(data.iRet == ResCreateRoom.enRetCode.enRetCode_CreateNumLimit)
        {
            MoveTextManager.Instance.Add2DText(new Vector2(0, 0), "房间数限制", MoveTextManager.Instance.defaultColor, 0.5f);
            return;
        }
        if(data.iRet == ResCreateRoom.enRetCode.enRetCode_ErrMapID)
        {
            MoveTextManager.Instance.Add2DText(new Vector2(0, 0), "地图错误", MoveTextManager.Instance.defaultColor, 0.5f);
            return;
        }
        if (data.iRet == ResCreateRoom.enRetCode.enRetCode_LevelLimit)
        {
            MoveTextManager.Instance.Add2DText(new Vector2(0, 0), "等级限制", MoveTextManager.Instance.defaultColor, 0.5f);
            return;
        }
    }
}
