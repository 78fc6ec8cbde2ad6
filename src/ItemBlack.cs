/*
 * One row of a blocked-players list. Init stores the player's uid and name and hooks the cancel
 * button, which sends a ReqRemoveBlack request for that uid through NetEngine.
 */
using torvatra;
using UnityEngine;
using UnityEngine.UI;

public class ItemBlack : MonoBehaviour
{
    public Text txt_name;
    public Button btn_cancel;
    private ulong uid;


    /// <summary>
    /// 填充数据
    /// </summary>
    public void Init(ulong uid, string name)
    {
        this.uid = uid;
        txt_name.text = name;
        btn_cancel.onClick.AddListener(RemoveThis);
    }

    void RemoveThis()
    {
        ReqRemoveBlack req = new ReqRemoveBlack();
        req.uidActor = uid;
        NetEngine.Instance.SendMsg((ushort)ClientCmd.CMD_REQ_REMOVE_BLACK, req);
    }

}
