/*
 * Fills one row of the battle result list from a torvatra.PlayerScore. The name is looked up in
 * GameLobbyState.Instance.CurTeam.MyTeamTypePlayers by the score's uidActor. The arrest, arrested,
 * score, experience, gold and learning counts are then written as text.
 */
using UnityEngine;
using UnityEngine.UI;

public class ItemBattlePlayer : MonoBehaviour {
    /// <summary>角色名</summary>
    public Text txt_name;
    /// <summary>抓捕次数</summary>
    public Text txt_ArrestNum;
    /// <summary>被抓次数</summary>
    public Text txt_UnderArrestNum;
    /// <summary>获得积分</summary>
    public Text txt_score;
    /// <summary>获得经验</summary>
    public Text txt_exp;
    /// <summary>获得金币</summary>
    public Text txt_gold;
    /// <summary>获得学识</summary>
    public Text txt_learn;

    /// <summary>
    /// info	角色信息
    /// </summary>
    public void Init(torvatra.PlayerScore info) {
        txt_name.text = GameLobbyState.Instance.CurTeam.MyTeamTypePlayers[info.uidActor].Name;
        txt_ArrestNum.text = info.ArrestNum.ToString();
        txt_UnderArrestNum.text = info.UnderArrestNum.ToString();
        txt_score.text = info.Score.ToString();
        txt_exp.text = info.Exp.ToString();
        txt_gold.text = info.Gold.ToString();
        txt_learn.text = info.Learning.ToString();
    }
}
