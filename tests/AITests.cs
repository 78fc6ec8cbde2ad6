using System;
using System.Collections.Generic;
using GameServer;
using torvatra;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class AITests : IDisposable
{
    // The lobby's players and views (its own test class's helpers).
    readonly LobbyTests lobby = new LobbyTests();

    public void Dispose()
    {
        lobby.Dispose();
    }

    [Fact]
    public void AIMouseTakesTheCarrotsShapeAndHidesAtAHidePoint()
    {
        CarbonData data = SingleRound(diff => diff.hell);
        // Round 1: the player is the cat, the computer the mouse, on Hell's mouse level (20006).
        Assert.True(GameClient.RunUntil(() => data.FindPlayer(GameServerStandIn.DummyUid) != null));
        PlayerUnit mouse = data.FindPlayer(GameServerStandIn.DummyUid);
        Assert.Equal(RolePlay.AI_Mouse, mouse.Role);
        Assert.Equal(20006u, mouse.GetUnitComponent<MouseAI>().mouseDummyLevelID);

        HidePoint point = UnityEngine.Object.FindObjectOfType<HidePoint>();
        Assert.True(GameClient.RunUntil(() => point.IsOccupy, 30));
        Assert.Same(mouse.transform, point.hideObject);
        Assert.Equal(point.transform.position, mouse.transform.position);
        Assert.True(mouse.GetUnitComponent<HideComponent>().isChanged);
    }

    [Fact]
    public void AICatWalksToThePlayersMouseAndCatchesIt()
    {
        lobby.server.RoundSeconds = 1;
        CarbonData data = SingleRound(diff => diff.hard);
        // Round 1 is short; round 2 swaps the sides: the computer is the cat, on Hard's cat level (10004).
        Assert.True(GameClient.RunUntil(() => GameCarbonState.Instance.scoreUI != null && GameCarbonState.Instance.scoreUI.roundTxt.text == "第一回合"));
        lobby.server.Change(() => lobby.server.RoundSeconds = 60);
        Assert.True(GameClient.RunUntil(() => GameCarbonState.Instance.scoreUI.roundTxt.text == "第二回合", 15));
        PlayerUnit cat = data.FindPlayer(GameServerStandIn.DummyUid);
        Assert.Equal(RolePlay.AI_Cat, cat.Role);
        Assert.Equal(10004u, cat.GetUnitComponent<CatAI>().catConfig.id);

        // It waits while the mice hide, walks the move points, sees the player's mouse and catches it:
        // the catch and the mouse's BEEN_CATCH go through the room's relay.
        PlayerUnit me = data.FindPlayer(DmRuntimeData.Instance.GetActorUID());
        Assert.Equal(RolePlay.mouse, me.Role);
        Assert.True(GameClient.RunUntil(() => me.GetUnitComponent<HideComponent>().isCatched, 40));
    }

    /// <summary>
    /// The player alone in the single-player mode's first stage on the chosen difficulty, the round's
    /// scene with its move and hide points, then the start: returns the round's data.
    /// </summary>
    CarbonData SingleRound(Func<ChoseDiff, Button> difficulty)
    {
        GameServerStandIn.Actor me = lobby.Player("Me");
        lobby.server.Change(() => lobby.server.SingleProgress = TorvatraFuBenLevel.TorvatraFuBenLevel_Hell);
        lobby.EnterLobby(me);
        RoundTests.RoundScene();
        AIScene();
        ChoseScene stages = LobbyTests.View<ChoseScene>("ChoseScene");
        stages.selectSceneBtnList = LobbyTests.MapButtons(stages.transform, out stages.lockList);
        stages.selectSceneName = new List<string> { "Stage1", "Stage2", "Stage3" };
        LobbyTests.Widgets(stages.transform.Child("diff").gameObject.AddComponent<ChoseDiff>());

        ResGetSingleFuBenInfo before = GameLobbyState.Instance.singleFuBenInfo;
        UnityEngine.Object.FindObjectOfType<ChoseMode>().SingleMode();
        Assert.True(GameClient.RunUntil(() => GameLobbyState.Instance.singleFuBenInfo != before));
        stages = UnityEngine.Object.FindObjectOfType<ChoseScene>();
        difficulty(stages.GetComponentInChildren<ChoseDiff>()).onClick.Invoke();
        stages.SelectBtnClickHandler(1);
        stages.confirmBtn.onClick.Invoke();
        Assert.True(GameClient.RunUntil(() => GameLobbyState.Instance.MyTeamUI != null));
        GameLobbyState.Instance.MyTeamUI.singleStart.onClick.Invoke();
        Assert.True(GameClient.RunUntil(() => GameClient.IsIn(GAME_STATE_TYPE.GameState_Carbon)));
        return GameCarbonState.Instance.carbonData;
    }

    /// <summary>
    /// What the map's scene holds for the computer players: its move points (one beside the mice's
    /// start) and a hide point away from the cats and the carrot.
    /// </summary>
    static void AIScene()
    {
        Transform scene = GameClient.Prefab("Scenes/TORVATRA_BeakTown").transform;
        Transform moves = scene.Child("MovePoints");
        moves.gameObject.AddComponent<MovePoints>();
        moves.Child("point0").localPosition = new Vector3(0, 0, -10);
        moves.Child("point1").localPosition = new Vector3(0, 0, -6);
        Transform hides = scene.Child("HidePoints");
        hides.gameObject.AddComponent<HidePoints>();
        hides.Child("point0").gameObject.AddComponent<HidePoint>().transform.localPosition = new Vector3(-8, 0, -14);
    }
}
