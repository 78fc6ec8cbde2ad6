/*
 * Runs the screen where the player picks single-player or multiplayer mode. On Start it moves the
 * novice guide forward at one guide point and tells MainCityState to leave. Single and multiplayer
 * choices go to GameLobbyState. Close resets the lobby phase and returns to the main city state.
 * guideSingle lets the guide leave only the single-player button usable.
 */
using UnityEngine;
using UnityEngine.UI;

public class ChoseMode : MonoBehaviour
{

    public Button _closeBtn;

    public Button _singleBtn;

    public Button _multiplayBtn;

    private void Start()
    {
        // The guide only advances when its current point is exactly 3006.
        if (NoviceGuideManager.Instance.getCurrentPoint() == 3006)
        {
            NoviceGuideManager.Instance.guide();
        }
        MainCityState.Instance.Leave();
    }
    /// <summary>
    /// 关闭
    /// </summary>
    public void Close()
    {
        AudioManager.Instance.playMusicByID(34); //切换到主城背景音乐
        // The phase is reset to Phase_NoEnter before the state switch, so the lobby is marked as
        // not entered when the main city state takes over.
        GameLobbyState.Instance.lobbyPhase = GameLobbyPhase.Phase_NoEnter;

        // The main city state gets an argument array holding a single true.
        GameStateManager.Instance.GotoState(torvatra.GAME_STATE_TYPE.GameState_MainCity, new object[]{true});
    
    }

    /// <summary>
    /// 单人模式
    /// </summary>
    public void SingleMode()
    {
        GameLobbyState.Instance.EnterSingleMode();
    }

    /// <summary>
    /// 多人模式
    /// </summary>
    public void MultiplayerMode()
    {
        GameLobbyState.Instance.EnterMultiplayerMode();
    }

    /// <summary>
    /// 给用来给引导调用的
    /// </summary>
    public void guideSingle()
    {
        // Turning off the Button components leaves both buttons visible, but they stop responding
        // to clicks.
        _closeBtn.enabled = false;
        _multiplayBtn.enabled = false;
    }
}
