/*
 * Row for one incoming friend request. Init shows the head icon, name and level, and wires agree
 * and refuse buttons that each send one request for the stored uid.
 */
using torvatra;
using UnityEngine;
using UnityEngine.UI;

public class Item_ask : MonoBehaviour {

    public Image m_head;
    public Text m_name;
    public Text m_lv;
    public Button m_agree;
    public Button m_oppose;

    ulong uid;
    string name;

    #region 网络数据初始化
    /// <summary>
    /// Name and level are appended to the labels' prefab text, and listeners are added on every
    /// call. Each row should therefore be initialised once, or the text and the sent requests are
    /// doubled.
    /// </summary>
    public void Init(ulong uid, int headIndex, string name, int level)
    {
        this.uid = uid;
        this.name = name;

        m_head.overrideSprite = IconManager.Instance.LoadIcon("Icon_01", HeadIconName.GetName(headIndex));
        m_name.text += name;
        m_lv.text += level.ToString();

        m_agree.onClick.AddListener(AgreeAddFriend);
        m_oppose.onClick.AddListener(OpposeAddFriend);
    }

    void AgreeAddFriend()
    {
        ReqAgreeAddFriend req = new ReqAgreeAddFriend();
        // Agree sends a list holding only this uid, while refuse sends the uid as a single field.
        req.uidFriendList.Add(uid);
        NetEngine.Instance.SendMsg((ushort)ClientCmd.CMD_REQ_AGREE_ADD_FRIEND, req);
    }
    void OpposeAddFriend()
    {
        ReqRefuseAddFriend req = new ReqRefuseAddFriend();
        req.uidFriend = uid;
        NetEngine.Instance.SendMsg((ushort)ClientCmd.CMD_REQ_REFUSE_ADD_FRIEND, req);
    }
    #endregion
}
