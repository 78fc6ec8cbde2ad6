/*
 * Difficulty picker for single and multiplayer games. Each button and every enable call SetDiff,
 * which stores an accepted difficulty in a static field that other code reads through GetLevel,
 * closes the picker and updates the label. Single mode accepts any difficulty, while multiplayer
 * gates Hard and Hell on the actor's level.
 */
using UnityEngine;
using UnityEngine.UI;
using torvatra;
public class ChoseDiff : MonoBehaviour
{
	public GameObject diffChose;
	public Text diffText;
	public Button general;
	public Button hard;
	public Button hell;

	/// <summary>
	/// Static, so the choice is shared by all instances and survives this panel being disabled;
	/// before any SetDiff it holds the enum's zero value.
	/// </summary>
	static TorvatraFuBenLevel gameMode;
	void Start ()
	{
		general.onClick.AddListener (() => {SetDiff(TorvatraFuBenLevel.TorvatraFuBenLevel_Common);});
		hard.onClick.AddListener(() => {SetDiff(TorvatraFuBenLevel.TorvatraFuBenLevel_Hard);});
		hell.onClick.AddListener(() => {SetDiff(TorvatraFuBenLevel.TorvatraFuBenLevel_Hell);});
	}

	void OnEnable()
	{
		// Every enable resets to Common, so a previous Hard or Hell pick is dropped.
		SetDiff(TorvatraFuBenLevel.TorvatraFuBenLevel_Common);
	}

	private void SetDiff(TorvatraFuBenLevel gm)
	{
		if (GameLobbyState.Instance.isSingleMode) {
				if (GameLobbyState.Instance.SingleChoseSceneUI)
					GameLobbyState.Instance.SingleChoseSceneUI.RefreshScene (gm);
				gameMode = gm;
		} else {
				switch (gm) {
					case TorvatraFuBenLevel.TorvatraFuBenLevel_Common:{
						if(GameLobbyState.Instance. multCreateRoom)
							GameLobbyState.Instance.multCreateRoom.SetScenesStute(true);
						gameMode = gm;
						break;
					}
					case TorvatraFuBenLevel.TorvatraFuBenLevel_Hard:{
						// Hard needs level 15 or more: at level 12 the lock message shows, the
						// create-room scenes get false and gameMode keeps its previous value.
						if(DmRuntimeData.Instance.getActorBasicData().level < 15){
							MoveTextManager.Instance.Add2DText (new Vector2 (0, 0), "15级解锁", MoveTextManager.Instance.defaultColor, 0.5f);
							if(GameLobbyState.Instance.multCreateRoom){
								GameLobbyState.Instance.multCreateRoom.SetScenesStute(false);
							}
						}else{
							if(GameLobbyState.Instance.multCreateRoom)
								GameLobbyState.Instance.multCreateRoom.SetScenesStute(true);
							gameMode = gm;
						}
						break;
					}
					case TorvatraFuBenLevel.TorvatraFuBenLevel_Hell:{
						// Hell needs level 25; a level 20 actor is refused the same way.
						if(DmRuntimeData.Instance.getActorBasicData().level < 25){
							MoveTextManager.Instance.Add2DText (new Vector2 (0, 0), "25级解锁", MoveTextManager.Instance.defaultColor, 0.5f);
							if(GameLobbyState.Instance.multCreateRoom){
								GameLobbyState.Instance.multCreateRoom.SetScenesStute(false);
							}
						}else{
							if(GameLobbyState.Instance.multCreateRoom)
								GameLobbyState.Instance.multCreateRoom.SetScenesStute(true);
							gameMode = gm;
						}
						break;
					}
				}
			}

		// Runs for every branch, accepted or refused, so the label always shows gm's text and
		// color.
		diffChose.SetActive (false);
		diffText.color = GetTextColor (gm);
		diffText.text = GetText (gm);
	}
	//分配文本颜色
	private Color GetTextColor(TorvatraFuBenLevel level)
	{
		switch (level) {
		case TorvatraFuBenLevel.TorvatraFuBenLevel_Common : return Color.white;
		case TorvatraFuBenLevel.TorvatraFuBenLevel_Hard : return Color.blue; 
		case TorvatraFuBenLevel.TorvatraFuBenLevel_Hell : return Color.red;
		default: return Color.white;
		}
	}
	//分配文本难度
	private string GetText(TorvatraFuBenLevel level)
	{
		switch (level) {
		case TorvatraFuBenLevel.TorvatraFuBenLevel_Common : return "普通";
		case TorvatraFuBenLevel.TorvatraFuBenLevel_Hard : return "困难"; 
		case TorvatraFuBenLevel.TorvatraFuBenLevel_Hell : return "地狱";
		default: return "普通";
		}
	}
	public static TorvatraFuBenLevel GetLevel()
	{
		return gameMode;
	}


}
