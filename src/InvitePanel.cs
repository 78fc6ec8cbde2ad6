/*
 * Shows a friend's game room invite with a countdown and marks in GameLobbyState that such a panel
 * exists for as long as it lives. Agreeing joins the room with the invite's details and closes the
 * panel; refusing tells the server the inviter's id.
 */
using UnityEngine;
using UnityEngine.UI;
using torvatra;

public class InvitePanel : MonoBehaviour {

    public Text txt_content;
    public Text txt_time;

    private PushGameFriendRequest myInfo;

    int timeTotal = 30;
    // Use this for initialization
    void Awake()
    {
        GameLobbyState.Instance.isInvitePanelEnable = true;
    }

    void Start()
    {
        txt_time.text = "(" + timeTotal + ")";
    }

    void OnDestroy()
    {
        GameLobbyState.Instance.isInvitePanelEnable = false;
    }

    public void Init(PushGameFriendRequest info)
    {
        myInfo = info;
        txt_content.text = "好友<color=yellow><size=27>" + info.ActorName + "</size></color>邀请您进入游戏房间，是否同意？";
        // Ticks every second, starting one second after Init; from 30 the label counts down to (0)
        // at 30 seconds, and the tick at 31 seconds destroys the panel.
        this.InvokeRepeating("ClockClick", 1, 1.0f);
    }

    void ClockClick()
    {
        if (timeTotal > 0)
        {
            timeTotal--;
            txt_time.text = "(" + timeTotal + ")";
        }
        else
        {
            //延迟一秒关闭
            Object.Destroy(this.gameObject);
        }
    }

    public void AgreeOnClick()
    {

        // Switches the lobby to room choosing before requesting entry.
        GameLobbyState.Instance.GotoNewlobbyPhase(GameLobbyPhase.Phase_ChoseRoom);
        ReqEnterRoom data = new ReqEnterRoom();
        data.RoomID = myInfo.RoomID;
        data.FuBenLevel = myInfo.FuBenLevel;
        data.Password = myInfo.Password;
        NetEngine.Instance.SendMsg<ReqEnterRoom>((ushort)torvatra.ClientCmd.CMD_REQ_ENTER_ROOM, data);
        Object.Destroy(this.gameObject); 
    }

    public void RefuseOnClick()
    {
        ReqGameInviteRefuse data = new ReqGameInviteRefuse();
        data.uidActor = myInfo.uidActor;
        NetEngine.Instance.SendMsg<torvatra.ReqGameInviteRefuse>((ushort)torvatra.ClientCmd.CMD_REQ_GAME_INVITE_REFUSE, data);
    }
}
