/*
 * One title toggle. Init shows the title's name, and turning the toggle on sends a select-title
 * request for its id and records this cell as the new selection in AchievementManager.
 */
using UnityEngine;
using UnityEngine.UI;
using torvatra;

public class Item_titleCell : MonoBehaviour
{
    public Image headIcon;
    public Text txt_name;

    [HideInInspector]
    public TitleInfo myInfo;

    public void Init(torvatra.TitleInfo info)
    {
        myInfo = info;
        txt_name.text = info.name;
    }

    public void OnMyClick(bool isOn)
    {
        if (!isOn)
        {
            return;
        }

        //直接发送请求        
        ReqSelectMyTitle req = new ReqSelectMyTitle();
        req.id = myInfo.id;
        NetEngine.Instance.SendMsg<ReqSelectMyTitle>((ushort)ClientCmd.CMD_REQ_SELECT_TITLE, req);

        // Recorded before the response, so a failure can switch back to the previous cell.
        AchievementManager.Instance.SelectNewTitle(this);
    }
}
