/*
 * Sequences a round of the match. BeginStartRound shows a loading screen and polls each frame
 * until scene incidents, the map and the local hero are ready, then tells the server
 * initialization is finished. EndStartRound receives the round number and length. It schedules a
 * warning ten seconds before the end, plus a fallback end event for round 1, then raises
 * ROUNDBEGIN and unlocks the joystick, at once or after a wait for the cat team. FinishRound or
 * PreRoundEnd raise ROUNDEND, and EndGame cancels pending timeouts. Create must run first; the
 * constructor subscribes to the incident-init event.
 */
using UnityEngine;
using System.Collections;
using ProtoBuf;
using Foundation;
using torvatra;

public class GameRound
{
    private static GameRound _instance;
    private int _round;
    private int _gameTime;
    private bool _incidentCreated;
    public bool MapLoaded;
    private bool _allPlayerCreated;
    /// <summary>
    /// 回合是否结束
    /// </summary>
    private bool _roundFinished;

    /// <summary>
    /// The cat team's wait before the joystick unlocks, also passed to the WaitHide countdown so
    /// both use the same length.
    /// </summary>
    private float waitSconds = 5f;

    private GameRound()
    {
        SceneIncidentManager.Instance.AddListener((int)CareerEventId.INCIDENTINIT, this, HandleEvent);
    }

    #region 单例
    public static GameRound Instance
    {
        get
        {
            return _instance;
        }
    }

    public static void Create()
    {
        if (_instance == null)
        {
            _instance = new GameRound();
        }
    }
    #endregion

    public void FinishRound()
    {
        // Setting this first stops round 1's pending PreRoundEnd from raising a second ROUNDEND.
        _roundFinished = true;
        DisableController(false);

        ValnoZa.GameEvent evt = new ValnoZa.GameEvent((int)CareerEventId.ROUNDEND, this);
        evt.intData = _round;
        ValnoZa.EventMgr.Instance.TriggerEvent(evt);
    }

    //结束游戏
    public void EndGame()
    {
        // Each timeout is cancelled with the same handler that was passed to SetTimeout.
        Facade.g_timer.RemoveTimeout(RoundEndRemind);
        Facade.g_timer.RemoveTimeout(PreRoundEnd);
        Facade.g_timer.RemoveTimeout(EnableController);
    }

    /// <summary>
    /// 开始回合准备
    /// </summary>
    public void BeginStartRound()
    {
        UIManager.Instance.showLoadingScreen("回合准备开始");
        Facade.g_timer.AddUpdateHandler(CheckCarbonInitFinished);

        // The readiness flags are cleared for the new round. SwapRound sets MapLoaded again, and
        // the INCIDENTINIT event sets _incidentCreated again.
        _incidentCreated = false;
        MapLoaded = false;
        _allPlayerCreated = false;
        _roundFinished = false;
    }
    IEnumerator StartCheckInitFininshed(GameObject timeobj)
    {
        yield return new WaitForSeconds(1f);
        GameObject.Destroy(timeobj);
    }
    public void EndStartRound(int round, int gameTime)
    {
        _round = round;
        _gameTime = gameTime;

        // Example: with gameTime 180, RoundEndRemind fires at 170 with the round number as its
        // argument, which matches the 10 second countdown it shows.
        Facade.g_timer.SetTimeout(_gameTime-10, RoundEndRemind, _round, false);

        if (_round == 1)
        {
            // Only round 1 gets this fallback end event; later rounds end through FinishRound
            // alone.
            Facade.g_timer.SetTimeout(_gameTime, PreRoundEnd, null, false);
        }

        ValnoZa.GameEvent evt = new ValnoZa.GameEvent((int)CareerEventId.ROUNDBEGIN, this);
        evt.intData = round;
        evt.data = gameTime;
        ValnoZa.EventMgr.Instance.TriggerEvent(evt);
        UIManager.Instance.hideLoadingScreen();

        // Cats wait waitSconds before moving, while mice get the joystick at once.
        if (GameCarbonState.Instance.carbonData.myTeamType == FuBenTeamType.FuBenTeamType_Cat)
        {
            GameObject waitAlaw = AssetLoader.Instance.loadPrefab("Prefabs/ModulePrefabs/TORVATRAGameScene/WaitHide", GlobalVar.center);
            waitAlaw.gameObject.GetComponent<WaitHide>().Init(waitSconds, "等待老鼠躲藏");
            Facade.g_timer.SetTimeout(waitSconds, EnableController, null, false);
        }
        else
        {
            EnableController(null);
        }

        //游戏开始显示小地图
        GameObject.Find("Canvas_map/Smallmap/map").GetComponent<MiNiMap>().ShowMap();
    }

    public void EnableController(object vo)
    {
        MoveJoystickController.Instance.EnableMoveJoystick(true);
        MoveJoystickController.Instance.EnableCameraController(false);
    }

    public void DisableController(object vo)
    {
        MoveJoystickController.Instance.EnableMoveJoystick(false);
        MoveJoystickController.Instance.EnableCameraController(false);
    }

    public void RoundEndRemind(object vo)
    {
        // The argument must be the boxed int round given to SetTimeout in EndStartRound; anything
        // else makes this cast throw.
        int round = (int)vo;
        if (round == 1)
        {
            GameObject roundEnd = AssetLoader.Instance.loadPrefab("Prefabs/ModulePrefabs/TORVATRAGameScene/RoundOver", GlobalVar.center);
            roundEnd.gameObject.GetComponent<CountDown>().Init(10f, "第一回合即将结束，第二回合队伍身份互换", 2);
            roundEnd.gameObject.GetComponent<CountDown>().RoundOver(1);

        }
        else
        {
            GameObject roundEnd = AssetLoader.Instance.loadPrefab("Prefabs/ModulePrefabs/TORVATRAGameScene/RoundOver", GlobalVar.center);
            roundEnd.gameObject.GetComponent<CountDown>().Init(10f, "游戏即将结束", 2);
            roundEnd.gameObject.GetComponent<CountDown>().RoundOver(2);
        }
    }

    public void PreRoundEnd(object vo)
    {
        // FinishRound already raised ROUNDEND for this round, so the fallback stays silent.
        if (_roundFinished)
        {
            return;
        }

        ValnoZa.GameEvent evt = new ValnoZa.GameEvent((int)CareerEventId.ROUNDEND, this);
        evt.intData = _round;
        ValnoZa.EventMgr.Instance.TriggerEvent(evt);
    }

    /// <summary>
    /// 交换队伍
    /// </summary>
    public void SwapRound()
    {
        // Marks the map as ready for the next round's readiness check, then resets scene incidents
        // and swaps the teams in carbonData.
        MapLoaded = true;

        SceneIncidentManager.Instance.ResetIncident();
        GameCarbonState.Instance.carbonData.Swap();

    }

    #region EventHandler
    private void HandleEvent(ValnoZa.IEvent evt)
    {
        int id = evt.GetKey();
        switch (id)
        {
            case (int)CareerEventId.INCIDENTINIT: //场景事件加载完毕
                _incidentCreated = true;
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// 检查副本初始化是否完毕
    /// </summary>
    public bool CheckCarbonInitFinished(float deltaTime)
    {
        // All four must hold in the same frame. _skillUI must already exist, which is true for any
        // local hero that has set isCreateMyself through CreatePlayer.
        if (_incidentCreated && MapLoaded && OtherManager.Instance.isCreateMyself && UIManager.Instance._loadingScreen != null)
        {
            GameCarbonManager.Instance._skillUI.ThreeStepOrFourStep(false);
            ReqGameInitFinished pkg = new ReqGameInitFinished();
            pkg.RoomID = GameCarbonState.Instance.carbonData.roomID;
            pkg.SceneID = GameCarbonState.Instance.carbonData.sceneID;
            NetEngine.Instance.SendMsg<ReqGameInitFinished>((int)ClientCmd.CMD_REQ_GAME_INITFINISH, pkg);
            Debug.Log("我已发送Game_initFinish消息");

            // The initialization report is sent once per poll that finds everything ready, and
            // then true is returned to the timer.
            OtherManager.Instance.isScene5Date1 = false;
            return true;
        }

        return false;
    }
    #endregion
}
