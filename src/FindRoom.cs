/*
 * Runs the find-room panel: Confirm sends a request for a six-character room ID, and the reply
 * arrives as event 120006, which is only handled between Enter and Leave. On success the found
 * room becomes the lobby's current room. Then either a password prompt is loaded or an enter
 * request is sent at once, after which the panel unsubscribes and destroys itself.
 */
using UnityEngine;
using UnityEngine.UI;
using ValnoZa;
using torvatra;
public class FindRoom : EventDispatcherProxy {
    public Button confirm;
    public Button cancel;
    public GameObject enterRoom;
    public InputField inputRoomID;

    void Start()
    {
        confirm.onClick.AddListener(() =>
        {
            Confirm();
        });
        cancel.onClick.AddListener(() =>
        {
            Cancel();
        });
    }

    public void Enter()
    {
        GameLobbyState.Instance.AddListener(120006, this, OnFindRoom);
    }

    public void Leave()
    {
        GameLobbyState.Instance.DetachListener(120006, this, OnFindRoom);
    }

    private void Confirm()
    {
        if(FilterHelper.Instance.IsStFilter(inputRoomID.text.Trim()))
        {
            MoveTextManager.Instance.Add2DTextDefault("包含敏感词，请重新输入！", 1f);
            return;
        }
        // Length is checked on the untrimmed text, while the filter saw the trimmed text;
        // int.Parse throws FormatException on any non-digit input.
        if (inputRoomID.text.Length == 6)
        {
            ReqFindRoom req = new ReqFindRoom();
            req.RoomID = int.Parse(inputRoomID.text);
            NetEngine.Instance.SendMsg<ReqFindRoom>((ushort)ClientCmd.CMD_REQ_FIND_ROOM, req);
            UIManager.Instance.showStandby();
        }
        else
        {
            MoveTextManager.Instance.Add2DText(new Vector2(0, 0), "请输入六位数房间号", MoveTextManager.Instance.defaultColor, 0.5f);
        }
    }

    private void Cancel()
    {
        // Only hides the panel; Leave is not called, so the 120006 listener stays registered.
        this.gameObject.SetActive(false);
    }

    private void OnFindRoom(IEvent evt)
    {
        ResFindRoom res = (ResFindRoom)evt.GetData();
        FindRoomRes(res.iRet, res.RoomInfo);      
    }
    private void FindRoomRes(ResFindRoom.enRetCode iRet, FuBenRoomInfo room)
    {
        if (iRet == ResFindRoom.enRetCode.enRetCode_Success)
        {
            GameLobbyState.Instance.CurRoom = room;
            // A non-zero IsSetPwd means a password is needed, so entry is left to the loaded
            // prompt; otherwise the enter request uses the lobby's gameLevel.
            if (room.IsSetPwd != 0)
            {
                AssetLoader.Instance.loadPrefab("Prefabs/ModulePrefabs/GameLobbyModule/CheckEnterRoom", GlobalVar.center);
            }
            else
            {
                ReqEnterRoom req = new ReqEnterRoom();
                req.FuBenLevel = GameLobbyState.Instance.gameLevel;
                req.RoomID = room.RoomID;
                NetEngine.Instance.SendMsg<ReqEnterRoom>((ushort)ClientCmd.CMD_REQ_ENTER_ROOM, req);             
            }       
            Leave();
            GameObject.Destroy(this.gameObject);    
            return;
        }
        // Failure codes keep the panel and its listener alive so the player can retry.
        if (iRet == ResFindRoom.enRetCode.enRetCode_NoRoom)
        {
            MoveTextManager.Instance.Add2DText(new Vector2(0, 0), "该房间不存在", MoveTextManager.Instance.defaultColor, 0.5f);
            return;
        }
        if (iRet == ResFindRoom.enRetCode.enRetCode_Fail)
        {
            MoveTextManager.Instance.Add2DText(new Vector2(0, 0), "进入房间失败", MoveTextManager.Instance.defaultColor, 0.5f);
            return;
        }
        if (iRet == ResFindRoom.enRetCode.enRetCode_GameStart)
        {
            MoveTextManager.Instance.Add2DText(new Vector2(0, 0), "游戏已经开始", MoveTextManager.Instance.defaultColor, 0.5f);
            return;
        }
    }
}
