/*
 * Shows one row in a room list. SetRoomInfo fills the name, id, "current/max" count and lock icon
 * from a FuBenRoomInfo. A click checks power, then either loads the password prefab or sends an
 * enter request directly.
 */
using torvatra;

using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class RoomUI : MonoBehaviour, IPointerClickHandler {

    public Image icon;
    public Text name;
    public Text id;
    public Text playerCount;
    public GameObject roomLock;
    FuBenRoomInfo room = new FuBenRoomInfo();

    public void SetRoomInfo(FuBenRoomInfo r)
    {
        // A room with no occupants destroys its own row instead of being shown.
        if (r.CurrentNum <= 0)
        {
            Destroy(gameObject);
            return;
        }
        room = r;
        name.text = room.RoomName;
        id.text = room.RoomID.ToString();
        // Capacity is cat slots plus mouse slots, e.g. 3 present with 4 and 2 slots shows "3/6".
        playerCount.text = room.CurrentNum.ToString() + "/" + (room.MaxCatNum + room.MaxMouseNum).ToString();
        roomLock.SetActive(room.IsSetPwd!=0);
    }

    public void UpdateRoomInfo(int curNum,int maxNum)
    {
        playerCount.text = curNum.ToString() + "/" + maxNum.ToString();
    }


    public void OnPointerClick(PointerEventData eventData)
    {
        // Clicks are refused while the power value is under 5.
        if (DmRuntimeData.Instance.GetMyPowerData().value < 5)
        {
            MoveTextManager.Instance.Add2DTextDefault("体力值不足！", 1f);
            return;
        }
        EnterRoom();
    }

    public void EnterRoom()
    {
        // CurRoom is stored before the branch, so it is set whether or not a password is needed.
        GameLobbyState.Instance.CurRoom = room;
        if (room.IsSetPwd != 0)/// 设房密码
        {
            AssetLoader.Instance.loadPrefab("Prefabs/ModulePrefabs/GameLobbyModule/CheckEnterRoom", GlobalVar.center);
        }
        else
        {
            OtherManager.Instance.mapID = room.MapID;
            ReqEnterRoom req = new ReqEnterRoom();
            req.FuBenLevel = GameLobbyState.Instance.gameLevel;
            req.RoomID = room.RoomID;
            NetEngine.Instance.SendMsg<ReqEnterRoom>((ushort)ClientCmd.CMD_REQ_ENTER_ROOM, req);
            UIManager.Instance.showStandby();
        }
    }

}
