/*
 * Row for one recommended player. Init shows the head icon, name and level, and wires a button
 * that sends a friend application and another that opens private chat with the stored uid and
 * name.
 */
using torvatra;
using UnityEngine;
using UnityEngine.UI;

public class Item_recommend : MonoBehaviour {

    public Image m_head;
    public Text m_name;
    public Text m_lv;
    public Button m_addFriend;
    public Button m_private;

    ulong uid;
    string name;

    #region 网络数据初始化
    public void Init(ulong uid, int headIndex, string name, int level)
    {
        this.uid = uid;
        this.name = name;

        m_head.overrideSprite = IconManager.Instance.LoadIcon("Icon_01", HeadIconName.GetName(headIndex));
        m_name.text += name;
        m_lv.text += level.ToString();
        m_addFriend.onClick.AddListener(AddFriend);
        m_private.onClick.AddListener(StartPrivate);
    }

    void AddFriend()
    {
        ReqAddFriendApply req = new ReqAddFriendApply();
        req.uidFriend = uid;
        NetEngine.Instance.SendMsg((ushort)ClientCmd.CMD_REQ_ADD_FRIENDAPPLY, req);

        // After the application is sent, a guide waiting at point 5030 moves to 5040, continuing
        // from the step FriendUI.ChooseRecommend started.
        if (NoviceGuideManager.Instance.getCurrentPoint() == 5030)
            NoviceGuideManager.Instance.guideByPoint(5040);
    }

    void StartPrivate()
    {
        // Opens private chat while leaving this row in place, unlike ItemListInfo.StartPrivate,
        // which destroys its popup first.
        ChatRoomManager.Instance.OpenPrivateChat(uid, name);
    }
    #endregion
}
