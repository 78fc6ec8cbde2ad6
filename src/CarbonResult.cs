/*
 * Drives the match result screen. setInfo fills in gold, experience, the win, lose or tie
 * animation, the stars and one row per player, and collects the rows into teamScore for the rank
 * panel. A tie or loss returns to the room after five seconds, while a win asks the server for a
 * card draw. The reply arrives because Start registers this object as its packet receiver; it
 * stores the award IDs and shows three face-down cards. A pick then runs a timed chain (cardBtn,
 * openCard, openOtherCard1, openOtherCard2) that flips the picked card, then the other two, and
 * returns to the room six seconds after the pick.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using torvatra;

public class CarbonResult : MonoBehaviour, IPacketReceiver
{
	public GameObject winAni;
	public GameObject loseAni;
	public GameObject tieAni;
	public Button rankBt;
	public Text rankTXT;
	public Text moneyNum;
	public Text expNum;
	public Slider expSlider;
	public GridLayoutGroup grid;
	public Text catchTxt;
	public Text beCatchedTxt;

	[HideInInspector]
	public List<GameObject> starList = new List<GameObject>();

	private FuBenTeamType mTeamType;
	private int totalSocre;
	private float lastTime;
	private bool isStop;
	private int delayTime = 10;

	public GameObject _awardImage;
	public Button CloseButt;
	public Button _cardBtn1;
	public Button _cardBtn2;
	public Button _cardBtn3;
	public Image _cardImage1;
	public Image _cardImage2;
	public Image _cardImage3;
	public Image _iconAward1;
	public Image _iconAward2;
	public Image _iconAward3;
	public Text _wardText;
	/// <summary>
	/// Award IDs from the last draw reply. Entry 0 is shown on the picked card, and entries 1 and 2
	/// on the other two cards in left-to-right order.
	/// </summary>
	private List<int> _awardIdList = new List<int>();
	/// <summary>
	/// Which card was picked, 0 to 2; any other value matches no branch in the flip methods.
	/// </summary>
	private int indexCard;
	/// <summary>
	/// Set on the first pick and cleared by initCard, so each draw allows one pick.
	/// </summary>
	private bool isPicked;

	public Transform container;
	public GameObject ItemBattlePlayerTemp;
	public Text txt_teamArrestNum;
	public Text txt_teamUnderArrestNum;

	private void Start()
	{
		// The award panel stays hidden until a draw reply arrives.
		_awardImage.gameObject.SetActive(false);

		// Paired with removePacketReceiver in OnDestroy.
		NetEngine.Instance.addPacketReceiver(ClientCmd.CMD_RES_TURN_CARD, this);
	}

	public void getCardGoodBtNet()
	{
		ReqTurnCard req = new ReqTurnCard();
		// The request names the current room.
		req.RoomID = GameLobbyState.Instance.roomId;
		NetEngine.Instance.SendMsg((ushort)ClientCmd.CMD_REQ_TURN_CARD, req);
	}

	public void onPacketArrived(ClientCmd cmd, Packet packet)
	{
		if (cmd == ClientCmd.CMD_RES_TURN_CARD)
		{
			ResTurnCard resGetDailyArena = packet.readPBBody<ResTurnCard>();
			// A code of 0 replaces the stored awards and resets the cards for a new draw. The fail
			// code shows a floating message, and any other code is ignored.
			if ((int)resGetDailyArena.iRet == 0)
			{
				_awardIdList.Clear();
				_awardIdList.AddRange(resGetDailyArena.goodsID);
				showAward();
			}
			else if (resGetDailyArena.iRet == ResTurnCard.enRetCode.enRetCode_Fail)
			{
				MoveTextManager.Instance.Add2DTextDefault("翻牌失败");
			}
		}
	}

	private void showAward()
	{
		_awardImage.gameObject.SetActive(true);
		initCard();
	}

	private void initCard()
	{
		// Starts a fresh draw. The card backs face the viewer at 0 degrees, while the faces start
		// edge-on at 90 degrees around Y.
		isPicked = false;
		_cardImage1.gameObject.SetActive(false);
		_cardImage2.gameObject.SetActive(false);
		_cardImage3.gameObject.SetActive(false);

		_cardBtn1.gameObject.SetActive(true);
		_cardBtn2.gameObject.SetActive(true);
		_cardBtn3.gameObject.SetActive(true);

		_cardBtn1.transform.eulerAngles = new Vector3(0, 0, 0);
		_cardBtn2.transform.eulerAngles = new Vector3(0, 0, 0);
		_cardBtn3.transform.eulerAngles = new Vector3(0, 0, 0);
		_cardImage1.transform.eulerAngles = new Vector3(0, 90, 0);
		_cardImage2.transform.eulerAngles = new Vector3(0, 90, 0);
		_cardImage3.transform.eulerAngles = new Vector3(0, 90, 0);
	}

	private void closeAward()
	{
		_awardImage.gameObject.SetActive(false);
	}

	public void cardBtn(int index)
	{
		// The return to the room is queued before the empty-list check, so a pick always leaves
		// the screen even with no awards loaded. Only the first pick of a draw counts.
		if (isPicked)
		{
			return;
		}
		isPicked = true;
		indexCard = index;

		// Timeline from the pick: openCard at 0.2 s, openOtherCard1 at 0.7 s, openOtherCard2 at
		// 0.9 s, the award panel closes at 3 s and the room return happens at 6 s.
		Invoke("closeAward", 3.0f);
		Invoke("battle", 6.0f);

		if (_awardIdList.Count < 1)
		{
			return;
		}
		Invoke("openCard", 0.2f);

		if (index == 0)
		{
			// iTween.RotateBy counts in whole turns, so 0.25 is a quarter turn (90 degrees) around
			// Y over 0.2 s. This leaves the card back edge-on just as openCard swaps it for the
			// face.
			iTween.RotateBy(_cardBtn1.gameObject, new Vector3(0, 0.25f, 0), 0.2f);
			// The picked card always shows entry 0, whichever card was picked.
			_iconAward1.sprite = IconManager.Instance.LoadIcon("Icon_01", _awardIdList[0].ToString());
		}
		else if (index == 1)
		{
			iTween.RotateBy(_cardBtn2.gameObject, new Vector3(0, 0.25f, 0), 0.2f);
			_iconAward2.sprite = IconManager.Instance.LoadIcon("Icon_01", _awardIdList[0].ToString());
		}
		else if (index == 2)
		{
			iTween.RotateBy(_cardBtn3.gameObject, new Vector3(0, 0.25f, 0), 0.2f);
			_iconAward3.sprite = IconManager.Instance.LoadIcon("Icon_01", _awardIdList[0].ToString());
		}
		// The award text stays hidden until openOtherCard1 writes it.
		_wardText.gameObject.SetActive(false);
	}

	/// <summary>
	/// Guards openOtherCard1, which can be reached both from its timer and from CloseButt, so it
	/// runs once per draw.
	/// </summary>
	private bool isOpen = false;
	private void openCard()
	{
		// Reveal of the other two cards is queued 0.5 s out, but CloseButt can trigger it sooner.
		Invoke("openOtherCard1", 0.5f);
		if (indexCard == 0)
		{
			_cardBtn1.gameObject.SetActive(false);
			_cardImage1.gameObject.SetActive(true);
			// The face turns from 90 to 180 degrees, finishing the flip the back started.
			iTween.RotateBy(_cardImage1.gameObject, new Vector3(0, 0.25f, 0), 0.2f);
		}
		else if (indexCard == 1)
		{
			_cardBtn2.gameObject.SetActive(false);
			_cardImage2.gameObject.SetActive(true);
			iTween.RotateBy(_cardImage2.gameObject, new Vector3(0, 0.25f, 0), 0.2f);
		}
		else if (indexCard == 2)
		{
			_cardBtn3.gameObject.SetActive(false);
			_cardImage3.gameObject.SetActive(true);
			iTween.RotateBy(_cardImage3.gameObject, new Vector3(0, 0.25f, 0), 0.2f);
		}
		isOpen = false;
		CloseButt.gameObject.SetActive(true);
		// Until openOtherCard2 replaces this listener, CloseButt reveals the other cards instead
		// of closing.
		CloseButt.onClick.AddListener(openOtherCard1);
	}

	private void openOtherCard1()
	{
		if (isOpen)
		{
			return;
		}
		isOpen = true;
		// With fewer than three awards, only the picked card is revealed and the award text stays
		// hidden.
		if (_awardIdList.Count < 3)
		{
			return;
		}
		rallavio.STATIC_ITEM_INFO itemInfo = BagManager.Instance.GetTemplateInfoById(_awardIdList[0]);
		_wardText.gameObject.SetActive(true);
		if (itemInfo != null)
		{
			// The message names the award on the picked card, entry 0.
			_wardText.text = "恭喜你获得" + itemInfo.name +"1个";
		}
		// Example: picking card 1 puts entry 1 on card 0 and entry 2 on card 2.
		if (indexCard == 0)
		{
			iTween.RotateBy(_cardBtn2.gameObject, new Vector3(0, 0.25f, 0), 0.2f);
			_iconAward2.sprite = IconManager.Instance.LoadIcon("Icon_01", _awardIdList[1].ToString());

			iTween.RotateBy(_cardBtn3.gameObject, new Vector3(0, 0.25f, 0), 0.2f);
			_iconAward3.sprite = IconManager.Instance.LoadIcon("Icon_01", _awardIdList[2].ToString());
		}
		else if (indexCard == 1)
		{
			iTween.RotateBy(_cardBtn1.gameObject, new Vector3(0, 0.25f, 0), 0.2f);
			_iconAward1.sprite = IconManager.Instance.LoadIcon("Icon_01", _awardIdList[1].ToString());

			iTween.RotateBy(_cardBtn3.gameObject, new Vector3(0, 0.25f, 0), 0.2f);
			_iconAward3.sprite = IconManager.Instance.LoadIcon("Icon_01", _awardIdList[2].ToString());
		}
		else if (indexCard == 2)
		{
			iTween.RotateBy(_cardBtn1.gameObject, new Vector3(0, 0.25f, 0), 0.2f);
			_iconAward1.sprite = IconManager.Instance.LoadIcon("Icon_01", _awardIdList[1].ToString());

			iTween.RotateBy(_cardBtn2.gameObject, new Vector3(0, 0.25f, 0), 0.2f);
			_iconAward2.sprite = IconManager.Instance.LoadIcon("Icon_01", _awardIdList[2].ToString());
		}
		
		Invoke("openOtherCard2", 0.2f);
	}

	private void openOtherCard2()
	{
		if (indexCard == 0)
		{
			_cardBtn2.gameObject.SetActive(false);
			_cardImage2.gameObject.SetActive(true);
			iTween.RotateBy(_cardImage2.gameObject, new Vector3(0, 0.25f, 0), 0.2f);

			_cardBtn3.gameObject.SetActive(false);
			_cardImage3.gameObject.SetActive(true);
			iTween.RotateBy(_cardImage3.gameObject, new Vector3(0, 0.25f, 0), 0.2f);
		}
		else if (indexCard == 1)
		{
			_cardBtn1.gameObject.SetActive(false);
			_cardImage1.gameObject.SetActive(true);
			iTween.RotateBy(_cardImage1.gameObject, new Vector3(0, 0.25f, 0), 0.2f);

			_cardBtn3.gameObject.SetActive(false);
			_cardImage3.gameObject.SetActive(true);
			iTween.RotateBy(_cardImage3.gameObject, new Vector3(0, 0.25f, 0), 0.2f);
		}
		else if (indexCard == 2)
		{
			_cardBtn2.gameObject.SetActive(false);
			_cardImage2.gameObject.SetActive(true);
			iTween.RotateBy(_cardImage2.gameObject, new Vector3(0, 0.25f, 0), 0.2f);

			_cardBtn1.gameObject.SetActive(false);
			_cardImage1.gameObject.SetActive(true);
			iTween.RotateBy(_cardImage1.gameObject, new Vector3(0, 0.25f, 0), 0.2f);
		}
		// From here on CloseButt closes the award panel. RemoveAllListeners drops only listeners
		// added from code.
		CloseButt.onClick.RemoveAllListeners();
		CloseButt.onClick.AddListener(closeAward);
	}
	
	public void setInfo(RoundResult roundResult, ulong myUid)
	{

		isStop = false;
		
		// Cleared so repeated calls do not stack entries in the rank data.
		teamScore.Clear();

		SettlementData settlementData = GameCarbonState.Instance.settlementData;

		mTeamType = GameLobbyState.Instance.CurTeam.myTeamType;

		moneyNum.text = settlementData.Gold + "";

		expNum.text = "EXP: " + settlementData.Exp;

		if (settlementData.IsTie)
		{
			winAni.SetActive(false);
			loseAni.SetActive(false);
			tieAni.SetActive(true);
			Invoke("battle", 5);

			// Needs at least three entries in starList; a tie and a loss both hide all three
			// stars.
			starList[0].SetActive(false);
			starList[1].SetActive(false);
			starList[2].SetActive(false);
		}
		else
		{
            
			tieAni.SetActive(false);
			if (mTeamType == settlementData.winTeamType)
			{
				winAni.SetActive(true);
				loseAni.SetActive(false);
				// Only a win requests a card draw, so the room return comes from the pick rather
				// than a 5 s timer.
				getCardGoodBtNet();
			}
			else
			{
				winAni.SetActive(false);
				loseAni.SetActive(true);
				Invoke("battle", 5);

				starList[0].SetActive(false);
				starList[1].SetActive(false);
				starList[2].SetActive(false);
			}
		}

		if (winAni.activeSelf)
		{
			// Stars compare the team catch count with the number of players. With 4 players, 8 or
			// more catches gives three stars, 4 to 7 gives two, and fewer than 4 gives none.
			if (roundResult.catchNumOfTeam >= OtherManager.Instance.thisGameplayerNum * 2)
			{
				for (int i = 0; i < 3; i++)
				{
					starList[i].SetActive(true);
				}
			}
			else if (roundResult.catchNumOfTeam >= OtherManager.Instance.thisGameplayerNum * 1)
			{
				starList[0].SetActive(true);
				starList[1].SetActive(true);
				starList[2].SetActive(false);
			}
			else
			{
				for (int i = 0; i < 3; i++)
				{
					starList[i].SetActive(false);
				}
			}
		}

		int arrestTotal = 0;
		int beArrestTotal = 0;
		int scoreTotal = 0;
		foreach (var playerScore in settlementData.ScoreList)
		{
			var tempPlayer = GameObject.Instantiate(ItemBattlePlayerTemp);
			// SetParent keeps the world transform here, so scale and local position are reset
			// after parenting.
			tempPlayer.transform.SetParent(container);
			tempPlayer.GetComponent<ItemBattlePlayer>().Init(playerScore);
			tempPlayer.transform.localScale = Vector3.one;
			tempPlayer.transform.localPosition = Vector3.zero;

			arrestTotal += playerScore.ArrestNum;
			beArrestTotal += playerScore.UnderArrestNum;
			scoreTotal += playerScore.Score;
			// The rank panel lists the same players, with the names their rows show.
			teamScore.Add(new TeamScoreInfo { playerScore = playerScore, playerName = tempPlayer.GetComponent<ItemBattlePlayer>().txt_name.text });
		}
		// Each player's bar shows its share of the listed players' total score.
		foreach (TeamScoreInfo info in teamScore)
		{
			// Example: scores of 30 and 10 give each entry a total of 40.
			info.totalScore = scoreTotal;
		}

		txt_teamArrestNum.text = arrestTotal.ToString();
		txt_teamUnderArrestNum.text = beArrestTotal.ToString();
	}

	private List<TeamScoreInfo> sort(List<TeamScoreInfo> scores)
	{
		// Orders by descending Score by swapping only the Score values between entries in place.
		// Each entry keeps its own name and other fields, and the returned list is the one passed
		// in.
		var srcScore = scores;
		for (int i = 0; i < srcScore.Count - 1; i++)
		{
			for (int j = i + 1; j < srcScore.Count; j++)
			{
				if (srcScore[j].playerScore.Score > srcScore[i].playerScore.Score)
				{
					var tempScore = srcScore[j].playerScore.Score;
					srcScore[j].playerScore.Score = srcScore[i].playerScore.Score;
					srcScore[i].playerScore.Score = tempScore;
				}
			}
		}
		return srcScore;
	}

	public void onLeft()
	{
	}
	private void Update()
	{
	}
	public void onRight()
	{
	}

	public void showRank()
	{
		// The rank panel is created under GlobalVar.center, recorded in ResultState, and given the
		// same teamScore list that setInfo filled.
		GameObject rankPrefab = AssetLoader.Instance.loadPrefab("Prefabs/ModulePrefabs/TORVATRAGameScene/rankPanel", GlobalVar.center);

		if (rankPrefab != null)
		{
			ResultState.Instance.rankListUI = rankPrefab;
			var rank = rankPrefab.GetComponent<RankList>();
			if (rank != null)
			{
				rank.showRank(teamScore);
			}
		}
	}

	List<TeamScoreInfo> teamScore = new List<TeamScoreInfo>();

	public void quit()
	{
		isStop = true;
		// In single mode the player goes back to the single-player lobby; otherwise they leave the
		// room for room selection.
		if (GameLobbyState.Instance.isSingleMode)
		{
			GameLobbyState.Instance.lobbyPhase = GameLobbyPhase.Phase_SingleMode;
			GameStateManager.Instance.GotoState(GAME_STATE_TYPE.GameState_Lobby, EnterLobbyType.EnterType_SingleBack);
		}
		else
		{
			GameLobbyState.Instance.lobbyPhase = GameLobbyPhase.Phase_ChoseRoom;
			GameStateManager.Instance.GotoState(GAME_STATE_TYPE.GameState_Lobby, EnterLobbyType.EnterType_Quit_Room);
		}
	}

	public void battle()
	{
		// Unlike quit, this sends the player back into the room and sets the lobby phase after the
		// state change.
		isStop = true;
		GameStateManager.Instance.GotoState(GAME_STATE_TYPE.GameState_Lobby, EnterLobbyType.EnterType_Back_Room);
		GameLobbyState.Instance.lobbyPhase = GameLobbyPhase.Phase_EnterRoom;
	}

	void OnDestroy()
	{
		NetEngine.Instance.removePacketReceiver(ClientCmd.CMD_RES_TURN_CARD, this);
	}
}

/// <summary>
/// Row data handed to the rank panel; totalScore holds the same sum for every entry of one result.
/// </summary>
public class TeamScoreInfo
{
	public PlayerScore playerScore;
	public string playerName;
	public int totalScore;
}
