/*
 * Controls one player slot in the in-match score list. setValue takes an ArrayList whose first
 * element is a MyTeamPlayersInfo, shows the rank and name, keeps the player's uid for lookups and
 * resets the head to white. updateScore adds to a running total and shows it rounded up.
 * setRemainTime greys the head and starts a whole-second countdown that Update ticks down,
 * restoring white and clearing the text at zero.
 */
using UnityEngine;
using System.Collections;//使用 ArrayList 集合需引用此名空间
using UnityEngine.UI;

public class ItemScore : MonoBehaviour {

	// 分数
	public Text scoreText;
	// 名次
	public Text posText;
	// 等待时间
	public Text timeText;
	// 头像
	public Image head;
	// 名字
	public Text playerName;

	// 玩家ID
	private ulong uid;
	// 名次
	private int pos;
	// 分数
	private float mScore;
	// 是否可抓状态
	private bool beCatch;
	// 时间递减
	private float lastTime;
	private int currentTime;

	public float getScore(){
		return mScore;
	}

	public ulong getUID(){
		return uid;
	}

	public void setValue(object o)
    {		
		ArrayList list = (ArrayList)o;
		int index = (int)list[1];
     
		MyTeamPlayersInfo info = (MyTeamPlayersInfo)list[0];

		posText.text = info.pos + string.Empty;
		uid = info.player.uidActor;
		playerName.text = info.player.Name;
		Debug.Log ("o into" + info.player.uidActor);
		
		// 根据具体分数显示
		setColor (Color.white);
		beCatch = false;

		updateScore (mScore);
		timeText.text = string.Empty;
	}

	public void updateScore(float _score)
    {
		Debug.Log ("score " + mScore);
		mScore += _score;
		// Rounding up makes 12.2 display as 13.
		scoreText.text = Mathf.Ceil(mScore) + string.Empty;
	}

	public void setColor(Color _Color){
		head.color = _Color;
	}

	/// <summary>
	/// 设置倒计时和变灰
	/// </summary>
	/// <param name="time">Time.</param>
	public void setRemainTime(int time){
		beCatch = true;
		lastTime = Time.time;
		setColor (Color.gray);
		currentTime = time;
		timeText.text = string.Empty + currentTime;
	}

	// 倒计时
	void Update(){

		if (beCatch) {
			if (currentTime > 0) {
				// Each step waits for a full second of Time.time measured from lastTime rather
				// than counting frames, so starting from 10 takes about ten seconds to reach 0.
				if (Time.time - lastTime >= 1) {
					lastTime = Time.time;
					currentTime--;
					timeText.text = string.Empty + currentTime;
				}
			}else
            {
				timeText.text = string.Empty;
				setColor (Color.white);
				beCatch = false;
			}
		}
	}

}
