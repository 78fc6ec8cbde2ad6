/*
 * Shows one room member in a lobby slot: ShowPlayerUI fills the name, "LV" level text and head
 * icon from a FuBenRoomPlayer and stores its uidActor. Host, Ready and EnableKick toggle badge
 * objects. The kick button sends the stored uid, so ShowPlayerUI must run before a kick is
 * possible.
 */
using UnityEngine;
using UnityEngine.UI;
using torvatra;

public class PlayerUI : MonoBehaviour {
    public Text playerName;
    public Text playerGrade;
    public Image playerIcon;
    public GameObject host;
    public GameObject ready;
    public GameObject kick;
    public ulong uid;
    public void ShowPlayerUI(FuBenRoomPlayer info)
    {
        playerName.text = info.Name;
        playerGrade.text = "LV" + info.Level.ToString();
        playerIcon.overrideSprite = IconManager.Instance.LoadIcon("Icon_01", HeadIconName.GetName(info.ModelID));
        uid = info.uidActor;
    }
    public void Host(bool b)
    {
        host.SetActive(b);
    }
    public void Ready(bool b) {
        ready.SetActive(b);
    }

    public void EnableKick(bool b)
    {
        // In single mode the kick button stays hidden whatever b is.
        if (GameLobbyState.Instance.isSingleMode)
        {
            kick.SetActive(false); return;
        }

        kick.SetActive(b);
        if (b)
        {
            // Removing the handler before adding it stops repeated EnableKick(true) calls from
            // stacking Kick handlers, so one click sends one request.
            kick.GetComponent<Button>().onClick.RemoveListener(Kick);
            kick.GetComponent<Button>().onClick.AddListener(Kick);
        }
        else
        {
            kick.GetComponent<Button>().onClick.RemoveListener(Kick);
        }
    }
    void Kick()
    {
        GameLobbyState.Instance.ReqKickingPlayer(uid);
    }
}
