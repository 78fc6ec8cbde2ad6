/*
 * One row of the online-friend list: Init shows the friend's name and wires the invite button to
 * send an invite request with that friend's uid.
 */
using UnityEngine;
using UnityEngine.UI;
using torvatra;
public class Item_myFriendOnline : MonoBehaviour {
    public Text txt_name;
    public Button btn_invite;
    FriendInfo myInfo;
    public void Init(FriendInfo info)
    {
        myInfo = info;
        txt_name.text = info.ActorName;
        btn_invite.onClick.AddListener(InviteThis);
    }
    void InviteThis()
    {
        ReqGameInviteFriend req = new ReqGameInviteFriend();
        req.uidActor = myInfo.uidFriend;
        NetEngine.Instance.SendMsg<ReqGameInviteFriend>((ushort)ClientCmd.CMD_REQ_GAME_INVITE_FRIEND, req);
    }
}
