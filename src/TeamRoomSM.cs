/*
 * Switches the local player between the cat and mouse panels, with curRole starting as cat.
 * ChangeTeam fills the chosen PlayerUI with a fixed name and level and blanks the other. It does
 * nothing when the role is unchanged. Close pops the current UI.
 */
using UnityEngine;
using UnityEngine.UI;
using torvatra;

public class TeamRoomSM : MonoBehaviour {

    private RolePlay curRole;

    public PlayerUI cat;
    public PlayerUI mouse;

    void Awake () {
        curRole = RolePlay.cat;
        ShowInfo(cat);
    }
    public void Open() {}
    public void Close() { UIManager.Instance.pop();}
    public void ChangeTeam(bool isToCatTeam) {
        if (isToCatTeam)
        {
            // Returning early avoids redrawing both panels when the role does not change.
            if (curRole == RolePlay.cat)return;
            curRole = RolePlay.cat;
            ShowInfo(cat);
            EmptyInfo(mouse);
        }
        else {
            if (curRole == RolePlay.mouse) return;
            curRole = RolePlay.mouse;
            ShowInfo(mouse);
            EmptyInfo(cat);
        }
    }
    public void OneKeyMathing() { StartGame(); }
    public void StartGame() {
        if (curRole == RolePlay.cat)
        {
        }
        if (curRole == RolePlay.mouse)
        {
        }
    }
    /// <summary>
    /// Writes the same fixed name for either team and clears the icon.
    /// </summary>
    void ShowInfo(PlayerUI info) {
        info.playerName.text = "小屁孩";
        info.playerIcon.overrideSprite = null;
        // Concatenation gives the label "LV19".
        info.playerGrade.text = "LV" + 19;
    }
    void EmptyInfo(PlayerUI info)
    {
        info.playerName.text = string.Empty;
        info.playerIcon.overrideSprite = null;
        info.playerGrade.text = string.Empty;
    }
}
