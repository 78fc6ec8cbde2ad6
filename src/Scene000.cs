/*
 * Button and event handlers for a home-land scene and for a running game session. Start registers
 * the component with NoviceGuideManager. Most home-land handlers find the object named "Plane" and
 * forward to its HomeLandEdit or HomeLandFriend component. Several handlers advance the novice
 * guide one point when the current point matches. This ties guide steps to button presses: 7010 to
 * 7020 on Start, 7020 to 7030 on Edit, 7070 to 7080 on LookFriend, and 7090 to 7100 on
 * AdmireFriend. The guideOnly* helpers disable every named HomeLandCanvas button and then
 * re-enable one.
 */
using torvatra;
using UnityEngine;

public class Scene000 : MonoBehaviour {

	/// <summary>
	/// Registration comes before the guide check, so the guide manager already holds this instance
	/// when guideByPoint(7020) runs.
	/// </summary>
	void Start () {
        NoviceGuideManager.Instance._Scene000 = this;
        
        if (NoviceGuideManager.Instance.getCurrentPoint() == 7010)
        {
            NoviceGuideManager.Instance.guideByPoint(7020);
        }
	}

    public void Onclick()
    {
        // Each handler looks up "Plane" by name at call time, and GameObject.Find only returns
        // active objects, so that object must be active whenever a button fires.
        GameObject.Find("Plane").GetComponent<HomeLandEdit>().Back();
    }
    public void OnDeleteclick()
    {
        GameObject.Find("Plane").GetComponent<HomeLandEdit>().DeleteBuilding();
    }
    public void NewHomeLandDelete()
    {
        GameObject.Find("Plane").GetComponent<HomeLandEdit>().NewDeleteBuilding();
    }
    public void NewHomeLandAdd()
    {
        GameObject.Find("Plane").GetComponent<HomeLandEdit>().NewBuildDown();
    }

    public void OnOpenShop()
    {
        // Hides the home UI and this button's grandparent, and sets NewHomeLandManager's
        // isRefreshItem flag before the shop UI is pushed under the key "shop".
        GameObject.Find("Plane").GetComponent<HomeLandEdit>().homeUI.SetActive(false);
        transform.parent.parent.gameObject.SetActive(false);
        NewHomeLandManager.Instance.isRefreshItem = true;
        UIManager.Instance.push("shop", "Prefabs/ModulePrefabs/ShopModule/mallUI");

    }
    public void ShowList()
    {
        GameObject.Find("Plane").GetComponent<HomeLandEdit>().homeUI.SetActive(true);
    }

    public void LookFriend()
    {
        GameObject.Find("Plane").GetComponent<HomeLandEdit>().OpenFriendView();
        if (NoviceGuideManager.Instance.getCurrentPoint() == 7070)
        {
            NoviceGuideManager.Instance.guideByPoint(7080);
        }
    }

    public void GotoOtherFriend()
    {
        // The button object's name is the friend id, so it must parse as a decimal ulong. For
        // example, a name of "10234" sends friend 10234, and a non-numeric name makes ulong.Parse
        // throw.
        NewHomeLandManager.Instance.NetGotoFriend(ulong.Parse(gameObject.name));
    }

    public void FriendBackToMainCity()
    {
        GameObject.Find("Plane").GetComponent<HomeLandFriend>().Back();
    }
    public void AdmireFriend()
    {
        GameObject.Find("Plane").GetComponent<HomeLandFriend>().AdmireFriend();
        if (NoviceGuideManager.Instance.getCurrentPoint() == 7090)
        {
            NoviceGuideManager.Instance.guideByPoint(7100);
        }
    }
    public void Edit()
    {
        GameObject.Find("Plane").GetComponent<HomeLandEdit>().EnterCouldEdit();
        if (NoviceGuideManager.Instance.getCurrentPoint() == 7020)
        {
            NoviceGuideManager.Instance.guideByPoint(7030);
        }
    }
    public void NoEdit()
    {
        GameObject.Find("Plane").GetComponent<HomeLandEdit>().EnterNotEdit();
    }
    public void ChangeMap()
    {
        GameObject.Find("Plane").GetComponent<HomeLandEdit>().ChangeMap();
        // Only this button is hidden after the map change, not the rest of the canvas.
        gameObject.SetActive(false);

    }

    public void GuideOver()
    {
        GuideSceneManager.Instance.OverGuide();
        // The guide scene is always ended, but the guide UI is left open when the current point is
        // 2002.
        if (NoviceGuideManager.Instance.getCurrentPoint() != 2002)
        {
            NoviceGuideManager.Instance.isOpenGuideUI(false);
        }
    }

    public void guideOnlyEdit()
    {
        // Order matters here: guideIsTouch(false) also disables Edit, so Edit must be re-enabled
        // after it. The guideOnlyRemove, guideOnlyFriend and guideOnlyAdmire methods below follow
        // the same pattern.
        guideIsTouch(false);
        GameObject.Find("HomeLandCanvas/Edit").GetComponent<UnityEngine.UI.Button>().enabled = true;
    }
    /// <summary>
    /// Each button is tested before it is toggled, because a UnityEngine.Object that was not found
    /// converts to false, so missing buttons are skipped. The eight buttons are checked and set
    /// independently.
    /// </summary>
    public void guideIsTouch(bool value)
    {
        if (GameObject.Find("HomeLandCanvas/Back"))
        {
            GameObject.Find("HomeLandCanvas/Back").GetComponent<UnityEngine.UI.Button>().enabled = value;
        }
        if (GameObject.Find("HomeLandCanvas/DeleteBtn"))
        {
            GameObject.Find("HomeLandCanvas/DeleteBtn").GetComponent<UnityEngine.UI.Button>().enabled = value;
        }
        if (GameObject.Find("HomeLandCanvas/FriendBtn"))
        {
            GameObject.Find("HomeLandCanvas/FriendBtn").GetComponent<UnityEngine.UI.Button>().enabled = value;
        }
        if (GameObject.Find("HomeLandCanvas/material/shop"))
        {
            GameObject.Find("HomeLandCanvas/material/shop").GetComponent<UnityEngine.UI.Button>().enabled = value;
        }
        if (GameObject.Find("HomeLandCanvas/Edit"))
        {
            GameObject.Find("HomeLandCanvas/Edit").GetComponent<UnityEngine.UI.Button>().enabled = value;
        }
        if (GameObject.Find("HomeLandCanvas/NoEdit"))
        {
            GameObject.Find("HomeLandCanvas/NoEdit").GetComponent<UnityEngine.UI.Button>().enabled = value;
        }
        if (GameObject.Find("HomeLandCanvas/ChangeMap"))
        {
            GameObject.Find("HomeLandCanvas/ChangeMap").GetComponent<UnityEngine.UI.Button>().enabled = value;
        }
        if (GameObject.Find("HomeLandCanvas/AdmireBtn"))
        {
            GameObject.Find("HomeLandCanvas/AdmireBtn").GetComponent<UnityEngine.UI.Button>().enabled = value;
        }
    }
    public void guideOnlyRemove()
    {
        guideIsTouch(false);
        GameObject.Find("HomeLandCanvas/DeleteBtn").GetComponent<UnityEngine.UI.Button>().enabled = true;
    }

    public void guideOnlyFriend()
    {
        guideIsTouch(false);
        GameObject.Find("HomeLandCanvas/FriendBtn").GetComponent<UnityEngine.UI.Button>().enabled = true;
    }

    public void guideOnlyAdmire()
    {
        guideIsTouch(false);
        GameObject.Find("HomeLandCanvas/AdmireBtn").GetComponent<UnityEngine.UI.Button>().enabled = true;
    }


    public void pauseBtn()
    {
        GameCarbonState.Instance.OnPause();
    }
    public void releasePauseBtn()
    {
        GameCarbonState.Instance.OnRelesePause();
    }
    public void quitBtn()
    {
        // All three managers end their game before the lobby state is chosen.
        GameRound.Instance.EndGame();
        GameCarbonManager.Instance.EndGame();
        ChatRoomManager.Instance.EndGame();

        // Single mode returns to the single-mode phase with EnterType_SingleBack. Any other mode
        // returns to room choice with EnterType_Quit_Room.
        if (GameLobbyState.Instance.isSingleMode)
        {
            GameLobbyState.Instance.lobbyPhase = GameLobbyPhase.Phase_SingleMode;
            GameStateManager.Instance.GotoState(GAME_STATE_TYPE.GameState_Lobby, new object[] { EnterLobbyType.EnterType_SingleBack });

        }
        else 
        {
            GameLobbyState.Instance.lobbyPhase = GameLobbyPhase.Phase_ChoseRoom;
            GameStateManager.Instance.GotoState(GAME_STATE_TYPE.GameState_Lobby, new object[] { EnterLobbyType.EnterType_Quit_Room });
        }


    }

    public void test()
    {
        // Sends the current carbon room id with command CMD_REQ_FUBEN_NET.
        ReqTestFubenNet reqTestFuben = new ReqTestFubenNet();
        reqTestFuben.roomid = GameCarbonState.Instance.carbonData.roomID;
        NetEngine.Instance.SendMsg((ushort)ClientCmd.CMD_REQ_FUBEN_NET, reqTestFuben);
    }


}
