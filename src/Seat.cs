/*
 * Represents a lockable team slot. LockSeat records itself as curSetSeat, shows standby and sends
 * a lock or unlock request for its seatType. It picks the request from isLock, which only SeatLock
 * updates along with the overlay.
 */
using UnityEngine;
using torvatra;
using UnityEngine.UI;
public class Seat : MonoBehaviour {
    public GameObject seatLock;
    public Button lockBtn;
    public FuBenTeamType seatType;
    bool isLock;
    public void LockSeat()
    {
        // Stops only when the seat has at most one child and the local player does not own the
        // team.
        if (transform.childCount <= 1 && GameLobbyState.Instance.CurTeam.IsMeOwner()==false)
        return;

        GameLobbyState.Instance.curSetSeat = this;
        if (isLock)
        {
            //发送解锁请求
            UIManager.Instance.showStandby();
            ReqUnLockSeat req = new ReqUnLockSeat();
            req.RoomID = GameLobbyState.Instance.CurTeam.room.RoomID;
            req.TeamType = seatType;
            NetEngine.Instance.SendMsg<ReqUnLockSeat>((ushort)ClientCmd.CMD_REQ_UNLOCK_SEAT, req);
        }
        else
        {
            UIManager.Instance.showStandby();
            //发送锁定请求
            ReqLockSeat req = new ReqLockSeat();
            req.RoomID = GameLobbyState.Instance.CurTeam.room.RoomID;
            req.TeamType = seatType;
            NetEngine.Instance.SendMsg<ReqLockSeat>((ushort)ClientCmd.CMD_REQ_LOCK_SEAT, req);
        }
    }
    public void SeatLock(bool b)
    {
        seatLock.SetActive(b);
        isLock = b;
    }
}
