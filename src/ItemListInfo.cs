/*
 * Popup of actions for one friend, filled by Item_list.ShowItInfo through Init, offering profile
 * view, private chat and delete. While the popup exists it keeps a sibling named "mask" active,
 * switching it on in Start and off in OnDestroy.
 */
using torvatra;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class ItemListInfo : MonoBehaviour {

    public Button btn_look;
    public Button btn_private;
    public Button btn_give;
    public Text txt_showDelete;
    public Button btn_delete;

    private GameObject mask;

    ulong uid;
    /// <summary>
    /// Set only by Init and read by the button handlers, so Init must run before any click.
    /// </summary>
    string name;

    #region 网络数据初始化
    public void Init(ulong uid, string name)
    {
        this.uid = uid;
        this.name = name;
        txt_showDelete.text = "你确定要删除 <color=yellow>" + name + "</color> 吗？";
    }
    #endregion


    void Awake()
    {
        btn_private.onClick.AddListener(StartPrivate);
        btn_delete.onClick.AddListener(DeleteFriend);
        btn_look.onClick.AddListener(SelectInfo);
    }
    void Start()
    {
        // FindChild searches only the direct children of the parent, so the popup must be placed
        // beside a child named "mask".
        mask = transform.parent.FindChild("mask").gameObject;
        mask.SetActive(true);
    }
    void OnDestroy()
    {
        mask.SetActive(false);
    }

    public void RemoveThis()
    {
        Destroy(this.gameObject);
    }

    void StartPrivate()
    {
        RemoveThis();
        ChatRoomManager.Instance.OpenPrivateChat(uid, name);
    }
    /// <summary>
    /// Only sends the removal request for the stored uid; the popup stays open.
    /// </summary>
    void DeleteFriend()
    {
        ReqRemoveFriend req = new ReqRemoveFriend();
        req.uidFriend = uid;
        NetEngine.Instance.SendMsg((ushort)ClientCmd.CMD_REQ_REMOVE_FRIEND, req);
    }

    void SelectInfo()
    {
        PlayInforManager.Instance.ShowOtherPlayerInforById(uid);
        RemoveThis();
    }
}
