/*
 * Match HUD for scores, time, rounds, resources, the player's own status and the team's slots. The
 * first instance to wake is exposed through Instace. It subscribes to chat event 140004 to show
 * the new-message marker and detaches on destroy. Update shows current energy as a fraction of the
 * default and adds 30 energy every 5 seconds. setPlayers fills the grid of ItemScore slots through
 * UpdateGrid, and the uid-based helpers find a slot in order to add score or start its 10-second
 * countdown.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using ValnoZa;

/// <summary>
/// dmm分数信息ui.
/// </summary>
public class TorvatraScoreUI : MonoBehaviour {

	public GridLayoutGroup grid;

	public Text myScore;	// 我的分数
	public Text remainTime;	// 剩余时间
	public Text moneyText;	// 金币
	public Text knowText;	// 知识
	public Text otherSore;	// 敌方分数
	public Text oneScore;   // 个人分数
	public Text roundTxt;	// 回合

	public Image headIcon;	// 头像
	public Text goldNum;	// 金币
	public Text learningNum;// 学识
	public Slider expSlider;// 经验
	public Slider spSlider;	// 体力条
	public Slider mpSlider;	// 精力条

	public GameObject myteamCatImage;
	public GameObject myteamMouseImage;
	public GameObject otherteamCatImage;
	public GameObject otherTeamMouseImage;

	public GameObject newMsg;

	public GameObject pauseBtn;
	public GameObject releasePauseBtn;
	public GameObject quitBtn;

	public GameObject ChatPanel;

	public GameObject testBtn;

	/// <summary>
	/// Indexed by modelID minus one in setMyHead.
	/// </summary>
	string[] headArray = new string[]{"boy1","boy2","girl1","girl2"};

	private float energyTime; // 记录消耗精力时间

	private static TorvatraScoreUI instance;
	public static TorvatraScoreUI Instace
	{
		get{
			return instance;
		}
	}

	/// <summary>
	/// Reused by setPlayers, which clears it, refills it and passes it to setValues.
	/// </summary>
	ArrayList list = new ArrayList(); 
	void Awake () {
		// A second TorvatraScoreUI does not replace the stored instance while the first one still
		// exists, but it still registers its own chat listener.
		if (instance == null) {
			instance = this;
		}

		ChatRoomManager.Instance.AddListener(140004, this, PromptNewMsg);
	}

	void OnDestroy(){
		ChatRoomManager.Instance.DetachListener(140004, this, PromptNewMsg);
	}
    
    /// <summary>
    /// 更新精力条UI
    /// </summary>
    void Update()
    {
        // 并且我的体力值
        int curEnergyNum = EnergyManager.Instance.curEnergyNum;
        int defaultEnergyNum = EnergyManager.Instance.defaultEnergyNum;
        // Example: 150 out of a default of 300 sets the slider to 0.5. Multiplying by 1.0f avoids
        // integer division.
        mpSlider.value = curEnergyNum * 1.0f / defaultEnergyNum;

        // 每5秒恢复精力
        energyTime += Time.deltaTime;
        if(energyTime >= 5.0f) {
            // Once 5 s of frame time has built up, 30 is added and the timer restarts from 0,
            // dropping any time past 5 s.
            EnergyManager.Instance.curEnergyNum += 30;
            energyTime = 0;
        }
    }
    
	public void showIsSingal(bool isSingal) {

		// quitBtn is shown in both cases, and only pauseBtn depends on isSingal.
		if (!isSingal) {
			quitBtn.SetActive(true);
			pauseBtn.SetActive(false);
		} else {
			quitBtn.SetActive(true);			
			pauseBtn.SetActive(true);
		}
	}

	public bool updateScoreByUID(ulong uid, int scoreOne)
    {
		bool result = false;
		// Returns false when no active slot has this uid.
		ItemScore item = getPlayerByID (uid);
		if (item) {
			item.updateScore (scoreOne);
			result = true;
		}
		return result;
	}

	/// <summary>
	/// 设置头像及头顶等级
	/// </summary>
	/// <param name="modelID">Model I.</param>
	public void setMyHead(int modelID){
		// A modelID of 0 falls back to 1. headArray has four names, so modelID values 1 to 4 map
		// to indices 0 to 3.
		if (modelID == 0) {
			modelID = 1;
		}
		headIcon.overrideSprite = AssetLoader.Instance.LoadIcon ("Icon_01", headArray [modelID - 1]);
		int level = DmRuntimeData.Instance.getActorBasicData ().level;
		int exp = DmRuntimeData.Instance.getActorBasicData ().exp;
		int expMax = 0;
		// If LevelDic has no entry for the next level, expMax stays 0 and the bar shows full.
		// Example: level 5 with 120 exp and 400 needed for level 6 gives 0.3.
		if (TorvatraScoreManager.Instance.LevelDic.ContainsKey (level + 1)) {
			expMax = TorvatraScoreManager.Instance.LevelDic [DmRuntimeData.Instance.getActorBasicData ().level + 1];
		}
		expSlider.value = (expMax!=0)? (exp * 1.0f / expMax) : 1.0f;
		// The power value is divided by 100, so 75 fills three quarters of the bar.
		spSlider.value = DmRuntimeData.Instance.GetMyPowerData().value / 100f;
	}
	/// <summary>
	/// 设置角色图片样式
	/// </summary>
	/// <param name="type">Type.</param>
	public void setMyType(torvatra.FuBenTeamType type){
		// The other team always gets the opposite animal icon to ours.
		if (type == torvatra.FuBenTeamType.FuBenTeamType_Cat) {
			myteamCatImage.SetActive (true);
			myteamMouseImage.SetActive (false);
			otherteamCatImage.SetActive (false);
			otherTeamMouseImage.SetActive (true);
		} else {
			myteamCatImage.SetActive (false);
			myteamMouseImage.SetActive (true);
			otherteamCatImage.SetActive (true);
			otherTeamMouseImage.SetActive (false);
		}
	}
	/// <summary>
	/// 设置我方成员信息
	/// </summary>
	/// <param name="teamPlayers">Team players.</param>
	public void setPlayers(List<MyTeamPlayersInfo> teamPlayers)
    {
		list.Clear ();
		// The slots are rebuilt only while the grid has exactly one child. With any other child
		// count, the list is cleared and nothing else happens.
		if(grid != null && grid.transform.childCount == 1)
        {
			UpdateGrid update = grid.GetComponent<UpdateGrid> ();
			if (update)
            {
				update.init ();
				foreach (MyTeamPlayersInfo ps in teamPlayers)
                {
					list.Add (ps);
				}
				// slot赋值
				update.setValues (list);
			}
		}
	}
	/// <summary>
	/// 设置剩余时间
	/// </summary>
	/// <param name="time">Time.</param>
	public void setRemainTime(int time)
    {
		// A negative time or a missing remainTime leaves the text unchanged. The label is wrapped
		// in a rich-text color tag.
		if (time >= 0 && remainTime != null)
        {
			remainTime.text = "<color=#72EEF4>倒计时:</color>" + time + "秒";
		}
	}

	/// <summary>
	/// 更新金币知识
	/// </summary>
	public void updateGold_Know(){
		// Element 0 goes to moneyText and element 1 to knowText, so the array needs at least two
		// entries.
		int[] array = SceneIncidentManager.Instance.awardGoldKnowledge;
		if (moneyText && knowText) {
			moneyText.text = array [0] + string.Empty;
			knowText.text = array [1] + string.Empty;
		}
	}
	/// <summary>
	/// 设置游戏中的回合数
	/// </summary>
	/// <param name="round">Round.</param>
	public void setRound(int round)
    {
		// Only rounds 1 and 2 change the label, and round 2 also closes the chat panel if it is
		// open. Any other value leaves the text as it is.
		if (round == 1)
        {
			roundTxt.text = "第一回合";
		}
        else if(round == 2)
        {
			roundTxt.text = "第二回合";
			if (ChatPanel.activeSelf)
            {
				ChatPanel.SetActive (false);
			}
		}
	}
	/// <summary>
	/// 设置守方单次抓捕获得的分数
	/// </summary>
	/// <param name="score">Score.</param>
	public void setOneScore(int score){
		oneScore.text = "积分："+score;
	}

	/// <summary>
	/// 设置双方当前得分
	/// </summary>
	/// <param name="score">Score.</param>
	/// <param name="isMyteam">If set to <c>true</c> is myteam.</param>
	public void setScore(float score, bool isMyteam)
    {
		if (myScore != null && otherSore != null) {
			if (isMyteam) {
				// Adding 0.5 before the cast rounds half up for non-negative scores, so 7.5 shows
				// 8 and 7.4 shows 7.
				myScore.text = string.Empty + (int)(score+0.5);
			}else
            {
				otherSore.text = string.Empty + (int)(score+0.5);
			}
		}
	}

	/// <summary>
	/// 根据ID获取游戏实体.
	/// </summary>
	/// <returns>The player by ID.</returns>
	/// <param name="uid">Uid.</param>
    public ItemScore getPlayerByID(ulong uid)
    {
		ItemScore itemScore = null;
		// Scans every active child and keeps the last match, so with duplicate uids the later slot
		// wins. Returns null when nothing matches.
		for (int i=0; i<grid.transform.childCount; i++) {
			Transform trans = grid.transform.GetChild (i);
			GameObject obj = trans.gameObject;
			if (obj.activeSelf) {
				ItemScore itemSco = obj.GetComponent<ItemScore>();
				if (itemSco && itemSco.getUID () == uid) {
					itemScore = itemSco;
				}
			}
		}
		return itemScore;
	}
	/// <summary>
	/// 设置老鼠后续状态和显示
	/// </summary>
	/// <param name="uid">Identifier.</param>
	public void mouseState(ulong uid){
		ItemScore itemSco = getPlayerByID (uid);
		if (itemSco) {
			// Starts the slot's 10-second greyed countdown. If no active slot has this uid,
			// nothing happens.
			itemSco.setRemainTime (10);
		}
		return;
	}

	/// <summary>
	/// 利用事件收到新消息提示
	/// </summary>
	/// <param name="evt">Evt.</param>
	private void PromptNewMsg(IEvent evt)
    {
		// Only shows the marker and does not read the event.
		newMsg.SetActive (true);
	}
}
