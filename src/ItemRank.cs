/*
 * Receives a setValue call whose ArrayList holds a TeamScoreInfo first, and shows that player's
 * name and score.
 */
using UnityEngine;
using System.Collections;//使用 ArrayList 集合需引用此名空间
using UnityEngine.UI;

public class ItemRank : MonoBehaviour {

	//名称
	public Text name;
	//数值
	public Slider scoreSlider;
	//数值
	public Text score;

	public void setValue(object o)
    {
		ArrayList list = (ArrayList)o;
		// 名字，精力
		TeamScoreInfo info = (TeamScoreInfo)list[0];

		this.name.text = info.playerName;
		// The slider shows a tenth of the player's share of totalScore, so 40 out of 100 gives
		// 0.04.
		scoreSlider.value = 1.0f * info.playerScore.Score * 0.1f / info.totalScore;
		score.text = "" + info.playerScore.Score;
	}
}
