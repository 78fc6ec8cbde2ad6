/*
 * Runs a small action popup for one other player: Init stores that player's id and name, and each
 * of the four buttons uses them for a manager call or a network request, then destroys the popup.
 * While the popup exists, a sibling object named "mask" under the same parent is shown; Start
 * turns it on and OnDestroy turns it off.
 */
using UnityEngine;
using UnityEngine.UI;

public class ItsInfo : MonoBehaviour
{
    public Button btn_look;
    public Button btn_addFriend;
    public Button btn_private;
    public Button btn_black;

    private GameObject mask;

    private ulong uid;
    private string name;

    void Awake()
    {
        btn_private.onClick.AddListener(StartPrivate);
        btn_black.onClick.AddListener(AddBlack);
        btn_addFriend.onClick.AddListener(AddFriend);
        btn_look.onClick.AddListener(SelectInfo);
    }

    void Start()
    {
        mask = transform.parent.FindChild("mask").gameObject;
        mask.SetActive(true);
    }

    void OnDestroy()
    {
        mask.SetActive(false);
    }
    /// <summary>
    /// Must be called before any button is clicked; until then uid is 0 and name is null.
    /// </summary>
    public void Init(ulong uid, string name)
    {
        this.uid = uid;
        this.name = name;
    }

    public void RemoveThis()
    {
        Destroy(gameObject);
    }

    private void StartPrivate()
    {
        // Unity's Destroy takes effect only at the end of the frame, so uid and name can still be
        // read on the next line.
        RemoveThis();
        ChatRoomManager.Instance.OpenPrivateChat(uid, name);
    }

    private void AddBlack()
    {
        // An already blocked player gets a notice, and the popup stays open.
        if (ChatRoomManager.Instance.IsExistBlack(uid))
        {
            MoveTextManager.Instance.Add2DTextDefault("已加入屏蔽列表！", 1f);
            return;
        }

        torvatra.ReqAddBlack req = new torvatra.ReqAddBlack()
        {
            uidActor = uid,
            actorName = name,
        };

        NetEngine.Instance.SendMsg<torvatra.ReqAddBlack>((ushort)torvatra.ClientCmd.CMD_REQ_ADD_BLACK, req);

        RemoveThis();
    }

    private void AddFriend()
    {
        torvatra.ReqAddFriendApply req = new torvatra.ReqAddFriendApply()
        {
            uidFriend = uid
        };

        NetEngine.Instance.SendMsg<torvatra.ReqAddFriendApply>((ushort)torvatra.ClientCmd.CMD_REQ_ADD_FRIENDAPPLY, req);

        RemoveThis();
    }

    private void SelectInfo()
    {
        PlayInforManager.Instance.ShowOtherPlayerInforById(uid);
        RemoveThis();
    }
}
