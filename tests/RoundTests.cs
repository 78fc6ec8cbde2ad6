using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using GameServer;
using torvatra;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class RoundTests : IDisposable
{
    const string Password = "secret1";
    const string Scene = "Prefabs/ModulePrefabs/TORVATRAGameScene/";
    // The lobby's players, room and second player (its own test class's helpers).
    internal readonly LobbyTests lobby = new LobbyTests();
    GameServerStandIn server { get { return lobby.server; } }
    internal GameServerStandIn.Actor Other;

    public void Dispose()
    {
        lobby.Dispose();
    }

    [Fact]
    public void RoundRunsFromTheStartToTheResult()
    {
        server.RoundSeconds = 2;
        using (OtherClient other = StartRound(lobby.Player("Me")))
        {
            CarbonData data = GameCarbonState.Instance.carbonData;
            // 9499: map 1, the player (cat) and the other (mouse) in it, the score panel.
            Assert.True(GameClient.RunUntil(() => data.allPlayer.Count == 2));
            Assert.Equal(RolePlay.cat, data.FindPlayer(DmRuntimeData.Instance.GetActorUID()).Role);
            Assert.Equal(RolePlay.mouse, data.FindPlayer(Other.info.Uid).Role);
            Assert.NotNull(GameCarbonState.Instance.scoreUI);

            // 9729: round 1; 1302 brings the energy view with the player's energy.
            Assert.True(GameClient.RunUntil(() => EnergyText() == "500/500"));
            Assert.Equal(1, other.Receive<PshGameRounds>(ClientCmd.CMD_PSH_GAME_ROUNDS).Rounds);

            // The other player scores; 9744 swaps the sides and round 2 begins once both are ready.
            SendScore(other, 40);
            Assert.True(GameClient.RunUntil(() => data.myTeamType == FuBenTeamType.FuBenTeamType_Mouse));
            Assert.Equal(1, other.Receive<PshGameRoundsOver>(ClientCmd.CMD_PSH_GAME_ROUNDSOVER).Rounds);
            other.Send(ClientCmd.CMD_REQ_GAME_INITFINISH, new ReqGameInitFinished { RoomID = data.roomID, SceneID = data.sceneID });
            Assert.Equal(2, other.Receive<PshGameRounds>(ClientCmd.CMD_PSH_GAME_ROUNDS).Rounds);

            // 9733: the result state; the other side won, the player's team lists the player alone.
            Assert.True(GameClient.RunUntil(() => GameClient.IsIn(GAME_STATE_TYPE.GameState_Result), 10));
            CarbonResult result = UnityEngine.Object.FindObjectOfType<CarbonResult>();
            Assert.True(result.loseAni.activeSelf);
            Assert.False(result.winAni.activeSelf);
            Assert.Equal(FuBenTeamType.FuBenTeamType_Mouse, GameCarbonState.Instance.settlementData.winTeamType);
            Assert.Equal(40, GameCarbonState.Instance.settlementData.MouseScore);
            ItemBattlePlayer row = result.container.GetComponentsInChildren<ItemBattlePlayer>().Single();
            Assert.Equal("Me", row.txt_name.text);
            Assert.Equal("0", row.txt_score.text);
        }
    }

    [Fact]
    public void MovesAndACatchGoThroughTheRoomAndScore()
    {
        server.RoundSeconds = 60;
        using (OtherClient other = StartRound(lobby.Player("Me")))
        {
            CarbonData data = GameCarbonState.Instance.carbonData;
            ulong me = DmRuntimeData.Instance.GetActorUID();
            Assert.True(GameClient.RunUntil(() => EnergyText() == "500/500"));
            other.Receive<PshGameRounds>(ClientCmd.CMD_PSH_GAME_ROUNDS);

            // The player's stick, once the cat may move: 20481 MOVE reaches the other player as 9730.
            EasyJoystick stick = MoveJoystickController.Instance.MoveJoystick;
            Assert.True(GameClient.RunUntil(() => stick.gameObject.activeSelf));
            stick.JoystickTouch = new Vector2(0, 1);
            PlayerLoop.RunFrame();
            stick.JoystickTouch = Vector2.zero;
            Carbon_PlayerMove moved = SubReceive<Carbon_PlayerMove>(other, ClientSubCmd_Carbon.CMD_CARBON_PLAYER_MOVE);
            Assert.Equal(me, moved.uid);
            Assert.NotEqual(0f, moved.velocity.x * moved.velocity.x + moved.velocity.z * moved.velocity.z);

            // The other player's move puts the mouse beside the cat on this client.
            PutOtherBeside(other);
            PlayerUnit mouse = data.FindPlayer(Other.info.Uid);

            // The catch: the mouse's client answers BEEN_CATCH; the cat's client sends arrest and score.
            data.FindPlayer(me).GetUnitComponent<CatchComponent>().CatchMouse();
            Carbon_CatchMouse caught = SubReceive<Carbon_CatchMouse>(other, ClientSubCmd_Carbon.CMD_CARBON_CATCH_MOUSE);
            Assert.Equal(Other.info.Uid, caught.uidMouse);
            Carbon_BeenCatch been = new Carbon_BeenCatch { isCatched = true, uidCat = me, uidMouse = Other.info.Uid };
            other.Send(ClientCmd.CMD_REQ_FUBEN_NET, SubMsg(data.roomID, data.sceneID, Other, ClientSubCmd_Carbon.CMD_CARBON_BEEN_CATCH, been));
            Assert.True(GameClient.RunUntil(() => mouse.GetUnitComponent<HideComponent>().isCatched && GameCarbonState.Instance.scoreUI.oneScore.text == "积分：40"));
            BroadcastUpdateArrest arrest = other.Receive<BroadcastUpdateArrest>(ClientCmd.CMD_BRD_UPDATE_ARREST);
            Assert.Equal(me, arrest.uidActor);
            Assert.Equal(Other.info.Uid, arrest.uidArrested);
            BroadcastUpdateScore score = other.Receive<BroadcastUpdateScore>(ClientCmd.CMD_BRD_UPDATE_SCORE);
            Assert.Equal(me, score.uidActor);
            Assert.Equal(40, score.Score);

            // The mouse's own score comes back to this client on the other side's total.
            string before = GameCarbonState.Instance.scoreUI.otherSore.text;
            SendScore(other, 15);
            Assert.True(GameClient.RunUntil(() => GameCarbonState.Instance.scoreUI.otherSore.text != before));
        }
    }

    [Fact]
    public void SkillsAndPropsCostEnergyAndReachTheRoom()
    {
        // The player owns a revive card (rallavio_item 301010) and two props, which the room chooses
        // to bring (its own default choice, the bag's props); round 1 is short, round 2 long.
        GameServerStandIn.Actor player = lobby.Player("Me");
        server.Change(() =>
        {
            player.data.actorPacketData.GoodsList.Add(new ClientGoodsData { uidGoods = 7003, GoodsID = 301010, Number = 1 });
            server.AddGoods(player, 301001, 2);
            server.AddGoods(player, 301002, 1);
        });
        server.RoundSeconds = 8;
        using (OtherClient other = StartRound(player))
        {
            Assert.True(GameClient.RunUntil(() => EnergyText() == "500/500"));
            SkillUI skills = GameCarbonManager.Instance._skillUI;
            ulong me = DmRuntimeData.Instance.GetActorUID();

            // Run (skill 1000): 10018 → 10019 takes its energy, the other player gets 10020.
            int energy = EnergyManager.Instance.curEnergyNum;
            skills.runBtn.onClick.Invoke();
            Assert.True(GameClient.RunUntil(() => EnergyManager.Instance.curEnergyNum == energy - 10));
            Assert.Equal((energy - 10) + "/500", EnergyText());
            PshUseSkill run = ReceiveWhileRunning<PshUseSkill>(other, ClientCmd.CMD_PSH_USE_SKILL);
            Assert.Equal(me, run.uidActor);
            Assert.Equal(1000, run.SkillID);

            // A jump, and detect and catch, which take their energy here, go to the room as sub-commands.
            skills.jumpBtn.onClick.Invoke();
            Assert.Equal(me, SubReceive<Carbon_PlayerJump>(other, ClientSubCmd_Carbon.CMD_CARBON_PLAYER_JUMP).uid);
            energy = EnergyManager.Instance.curEnergyNum;
            skills.detectBtn.onClick.Invoke();
            skills.catchBtn.onClick.Invoke();
            Assert.Equal(energy - 15, EnergyManager.Instance.curEnergyNum);
            Assert.Equal(me, SubReceive<Carbon_CatDetect>(other, ClientSubCmd_Carbon.CMD_CARBON_CAT_DETECT).uidCat);
            Assert.Equal(me, SubReceive<Carbon_CatchMouse>(other, ClientSubCmd_Carbon.CMD_CARBON_CATCH_MOUSE).uidCat);

            // The round's slots show the props brought (9513, then 9499's goods); the first slot's
            // click uses its prop on an enemy in reach (the mouse, put beside the cat): 9746 → 9747
            // reports the prop used, the room gets 9745, and one of the two leaves the bag.
            PutOtherBeside(other);
            SkillItemCell[] slots = GlobalVar.center.GetComponentsInChildren<SkillItemCell>();
            Assert.Equal(new[] { 301001, 301002, 0, 0 }, slots.Select(s => s.itemId).Take(4));
            List<string> logged = new List<string>();
            Application.LogCallback log = (text, stack, type) => logged.Add(text);
            Application.logMessageReceived += log;
            slots[0].BtnClickHandler();
            Assert.True(SkillItemUIControl.Instance.isForbid);
            Assert.True(GameClient.RunUntil(() => !SkillItemUIControl.Instance.isForbid && BagManager.Instance.GetItemCountById(301001) == 1));
            Application.logMessageReceived -= log;
            Assert.Contains(logged, text => text.EndsWith("Respone_SkillUsed(301001, 1)"));
            Assert.Equal(0, slots[0].itemId);
            FuBenSkillPropInfo prop = ReceiveWhileRunning<PshUserFuBenSkillProp>(other, ClientCmd.CMD_PSH_USE_FUBEN_SKILLPROP).itemInfo;
            Assert.Equal(301001, prop.itemId);
            Assert.Equal(me, prop.uidActor);
            Assert.Equal(Other.info.Uid, prop.uidTarget);

            // Round 2: the player is the mouse; the other player, now the cat, comes back and catches it.
            server.RoundSeconds = 60;
            CarbonData data = GameCarbonState.Instance.carbonData;
            Assert.True(GameClient.RunUntil(() => data.myTeamType == FuBenTeamType.FuBenTeamType_Mouse));
            other.Send(ClientCmd.CMD_REQ_FUBEN_NET, SubMsg(data.roomID, data.sceneID, Other, ClientSubCmd_Carbon.CMD_CARBON_CREATE_PLAYER, CreatePlayer(Other, FuBenTeamType.FuBenTeamType_Cat)));
            other.Send(ClientCmd.CMD_REQ_GAME_INITFINISH, new ReqGameInitFinished { RoomID = data.roomID, SceneID = data.sceneID });
            Assert.True(GameClient.RunUntil(() => data.FindPlayer(Other.info.Uid) != null && EnergyText() == "500/500"));
            Carbon_CatchMouse catchMe = new Carbon_CatchMouse { uidCat = Other.info.Uid, uidMouse = me };
            other.Send(ClientCmd.CMD_REQ_FUBEN_NET, SubMsg(data.roomID, data.sceneID, Other, ClientSubCmd_Carbon.CMD_CARBON_CATCH_MOUSE, catchMe));
            HideComponent mouse = data.FindPlayer(me).GetUnitComponent<HideComponent>();
            Assert.True(GameClient.RunUntil(() => mouse.isCatched));

            // The revive view's button: 9746 → 9747, 9745 brings the player back at once.
            GameObject.Find("ReviveImmediateView(Clone)").transform.Find("btn").GetComponent<Button>().onClick.Invoke();
            Assert.True(GameClient.RunUntil(() => !mouse.isCatched));
            Assert.Equal(301010, ReceiveWhileRunning<PshUserFuBenSkillProp>(other, ClientCmd.CMD_PSH_USE_FUBEN_SKILLPROP).itemInfo.itemId);

            // The code's own check: with too little energy left, run is refused and nothing is sent.
            Assert.True(GameClient.RunUntil(() => skills.runBtn.interactable));
            // What a long round of skills leaves: 5, less than run needs.
            EnergyManager.Instance.curEnergyNum = 5;
            skills.runBtn.onClick.Invoke();
            Assert.True(skills.runBtn.interactable);
            Assert.Equal(5, EnergyManager.Instance.curEnergyNum);

            // The other player's energy drink (301011, worth 20) reaches the room: its energy is
            // the other's, so this client's moves only by its own refill (30 every 5 s).
            FuBenSkillPropInfo drink = new FuBenSkillPropInfo { iType = FuBenSkillPropInfo.enType.enOnlyItem, itemId = 301011, uidActor = Other.info.Uid };
            other.Send(ClientCmd.CMD_REQ_USE_FUBEN_SKILLPROP, new ReqUserFuBenSkillProp { RoomID = data.roomID, SceneID = data.sceneID, itemInfo = drink });
            Assert.Equal(301011, ReceiveWhileRunning<PshUserFuBenSkillProp>(other, ClientCmd.CMD_PSH_USE_FUBEN_SKILLPROP).itemInfo.itemId);
            string before = GameCarbonState.Instance.scoreUI.otherSore.text;
            SendScore(other, 15);
            Assert.True(GameClient.RunUntil(() => GameCarbonState.Instance.scoreUI.otherSore.text != before));
            Assert.Equal(5, EnergyManager.Instance.curEnergyNum % 30);
        }
    }

    [Fact]
    public void PauseStopsTheClockAndGoOnRestartsIt()
    {
        server.RoundSeconds = 3;
        using (OtherClient other = StartRound(lobby.Player("Me")))
        {
            TorvatraScoreUI score = null;
            Assert.True(GameClient.RunUntil(() => (score = GameCarbonState.Instance.scoreUI) != null && EnergyText() == "500/500"));

            // The pause button's handler: 9520 → 9521 stops time and swaps the buttons.
            GameCarbonState.Instance.OnPause();
            Assert.True(GameClient.RunUntil(() => Time.timeScale == 0));
            Assert.False(score.pauseBtn.activeSelf);
            Assert.True(score.releasePauseBtn.activeSelf);

            // The round's time stands still: past its end, the room gets no round-over (9744).
            Assert.Throws<TimeoutException>(() => other.Receive<PshGameRoundsOver>(ClientCmd.CMD_PSH_GAME_ROUNDSOVER, 4));

            // Go on: 9522 → 9523 brings the pause button back, and the rest of the round runs out.
            GameCarbonState.Instance.OnRelesePause();
            Assert.True(GameClient.RunUntil(() => score.pauseBtn.activeSelf));
            Assert.False(score.releasePauseBtn.activeSelf);
            Assert.Equal(1, Time.timeScale);
            Assert.Equal(1, ReceiveWhileRunning<PshGameRoundsOver>(other, ClientCmd.CMD_PSH_GAME_ROUNDSOVER).Rounds);
        }
    }

    [Fact]
    public void WinnersCardFlipShowsTheItemsAndQuitGoesBackToTheLobby()
    {
        server.RoundSeconds = 2;
        using (OtherClient other = StartRound(lobby.Player("Me")))
        {
            // An energy drink used at once: its use scores the player 10, so the cats win.
            Assert.True(GameClient.RunUntil(() => EnergyText() == "500/500"));
            GameObject.Find("SkillItemManager").GetComponent<SkillItemManager>().PrepareUseSkill(7001, 301011);
            other.Receive<PshGameRoundsOver>(ClientCmd.CMD_PSH_GAME_ROUNDSOVER);
            other.Send(ClientCmd.CMD_REQ_GAME_INITFINISH, new ReqGameInitFinished { RoomID = GameCarbonState.Instance.carbonData.roomID, SceneID = GameCarbonState.Instance.carbonData.sceneID });
            Assert.True(GameClient.RunUntil(() => GameClient.IsIn(GAME_STATE_TYPE.GameState_Result), 10));

            // The win asks for the cards (9782); 9783's items stand behind them.
            CarbonResult result = UnityEngine.Object.FindObjectOfType<CarbonResult>();
            Assert.True(result.winAni.activeSelf);
            Assert.True(GameClient.RunUntil(() => result._awardImage.activeSelf));
            List<int> items = (List<int>)typeof(CarbonResult).GetField("_awardIdList", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(result);
            Assert.Equal(GameServerStandIn.CardItems, items);

            // The first card: it turns, then the other two show their faces.
            result.cardBtn(0);
            Assert.True(GameClient.RunUntil(() => result._cardImage2.gameObject.activeSelf && result._cardImage3.gameObject.activeSelf));
            Assert.False(result._cardBtn2.gameObject.activeSelf);

            // The rank panel lists the result's players with their scores.
            result.showRank();
            ItemRank[] ranks = ResultState.Instance.rankListUI.GetComponentsInChildren<ItemRank>();
            Assert.Equal(new[] { "Me 10" }, ranks.Select(r => r.name.text + " " + r.score.text));

            // Quit: the room is left (9484) and the lobby's room list comes back.
            result.quit();
            Assert.True(GameClient.IsIn(GAME_STATE_TYPE.GameState_Lobby));
            Assert.Equal(DmRuntimeData.Instance.GetActorUID(), ReceiveWhileRunning<PushPlayerExitRoom>(other, ClientCmd.CMD_PSH_EXIT_ROOM).uidPlayer);
            Assert.Equal(GameLobbyPhase.Phase_ChoseRoom, GameLobbyState.Instance.lobbyPhase);
        }
    }

    /// <summary>
    /// The other player's move (through the room) puts its unit 2 units from this client's player.
    /// </summary>
    void PutOtherBeside(OtherClient other)
    {
        CarbonData data = GameCarbonState.Instance.carbonData;
        Vector3 beside = data.FindPlayer(DmRuntimeData.Instance.GetActorUID()).transform.position + new Vector3(0, 0, -2);
        Carbon_PlayerMove move = new Carbon_PlayerMove();
        move.uid = Other.info.Uid;
        move.position = new pbVector3 { x = beside.x, y = beside.y, z = beside.z };
        move.velocity = new pbVector3();
        other.Send(ClientCmd.CMD_REQ_FUBEN_NET, SubMsg(data.roomID, data.sceneID, Other, ClientSubCmd_Carbon.CMD_CARBON_PLAYER_MOVE, move));
        PlayerUnit unit = data.FindPlayer(Other.info.Uid);
        GameClient.RunUntil(() => unit.transform.position == beside);
        Assert.Equal(beside, unit.transform.position);
    }

    /// <summary>
    /// The next relayed sub-command of that kind the other player's client gets.
    /// </summary>
    static T SubReceive<T>(OtherClient other, ClientSubCmd_Carbon cmd)
    {
        while (true)
        {
            BroadcastFuBenMsg msg = ReceiveWhileRunning<BroadcastFuBenMsg>(other, ClientCmd.CMD_BRD_FUBEN_MSG);
            if (msg.SubCmd == (int)cmd)
            {
                return ZyGames.Framework.Common.Serialization.ProtoBufUtils.Deserialize<T>(msg.data);
            }
        }
    }

    /// <summary>
    /// The other player's next frame of cmd, while this client runs its frames.
    /// </summary>
    static T ReceiveWhileRunning<T>(OtherClient other, ClientCmd cmd)
    {
        System.Threading.Tasks.Task<T> frame = System.Threading.Tasks.Task.Run(() => other.Receive<T>(cmd));
        GameClient.RunUntil(() => frame.IsCompleted, 11);
        return frame.Result;
    }

    static string EnergyText()
    {
        EnergyUIControl energy = UnityEngine.Object.FindObjectOfType<EnergyUIControl>();
        return energy == null ? null : energy.numTxt.text;
    }

    void SendScore(OtherClient other, int score)
    {
        CarbonData data = GameCarbonState.Instance.carbonData;
        other.Send(ClientCmd.CMD_BRD_UPDATE_SCORE, new BroadcastUpdateScore { RoomID = data.roomID, SceneID = data.sceneID, uidActor = Other.info.Uid, Score = score });
    }

    /// <summary>
    /// Me (owner, cat) and Other (mouse) in my room on the map asked for (the owner's arrow, 9525), the
    /// round's scene and views in their prefabs, then the owner's start: 8976 and 9499 come, the map
    /// loads and this client reports ready (9739). The other player enters the round as its client
    /// does: its own 20481 (create player) and 9739.
    /// </summary>
    internal OtherClient StartRound(GameServerStandIn.Actor me, int map = 1)
    {
        MyTeamUI room = lobby.CreateRoom(me);
        while (OtherManager.Instance.mapID < map)
        {
            room.btn_changeNext.onClick.Invoke();
        }
        RoundScene(map);
        GameServerStandIn.Actor otherActor = Other = lobby.Player("Other");
        OtherClient other = lobby.Join(otherActor);
        room.multiStart.onClick.Invoke();
        Assert.True(GameClient.RunUntil(() => GameClient.IsIn(GAME_STATE_TYPE.GameState_Carbon)));
        PushStartGame start = other.Receive<PushStartGame>(ClientCmd.CMD_PSH_START_GAME);
        other.Send(ClientCmd.CMD_REQ_FUBEN_NET, SubMsg(start.RoomID, start.SceneID, otherActor, ClientSubCmd_Carbon.CMD_CARBON_CREATE_PLAYER, CreatePlayer(otherActor, FuBenTeamType.FuBenTeamType_Mouse)));
        other.Send(ClientCmd.CMD_REQ_GAME_INITFINISH, new ReqGameInitFinished { RoomID = start.RoomID, SceneID = start.SceneID });
        other.Receive<ResGameInitFinished>(ClientCmd.CMD_RES_GAME_INITFINISH);
        return other;
    }

    /// <summary>
    /// The other player's unit as its client announces it (at the origin).
    /// </summary>
    static Carbon_CreatePlayer CreatePlayer(GameServerStandIn.Actor actor, FuBenTeamType side)
    {
        Carbon_CreatePlayer create = new Carbon_CreatePlayer();
        create.player = new CarbonPlayerData();
        create.player.uid = actor.info.Uid;
        create.player.name = actor.info.strNmae;
        create.player.model = actor.info.modelID;
        create.player.facade = actor.info.facadeID;
        create.player.teamType = side;
        create.player.pos = new pbVector3();
        return create;
    }

    static BroadcastFuBenMsg SubMsg(int roomID, ulong sceneID, GameServerStandIn.Actor from, ClientSubCmd_Carbon cmd, ProtoBuf.IExtensible body)
    {
        BroadcastFuBenMsg msg = new BroadcastFuBenMsg();
        msg.RoomID = roomID;
        msg.SceneID = sceneID;
        msg.Source = from.info.Uid;
        msg.SubCmd = (int)cmd;
        msg.data = ZyGames.Framework.Common.Serialization.ProtoBufUtils.Serialize(body, true);
        return msg;
    }

    /// <summary>
    /// What the round's scene and prefabs hold: the map's scene object with its incident manager, map
    /// 1's car, the incident objects, the main camera, the gesture control with its stick, the role's
    /// controller, the name tag, the SkillItemManager object, the minimap's arrow and dots, the score
    /// panel, the skill buttons, the wait, round-over and skill counters, the item slot, the energy view,
    /// the result screen and its rank panel.
    /// </summary>
    internal static void RoundScene(int mapID = 1)
    {
        Type manager = new[] { typeof(Scene1IncidentManager), typeof(Scene2IncidentManager), typeof(Scene3IncidentManager), typeof(Scene4IncidentManager), typeof(Scene5IncidentManager) }[mapID - 1];
        GameClient.Prefab("Scenes/" + DataManager.Instance.GetMapInfo(mapID).scene_file_name).transform.Child("SceneIncidentManager").gameObject.AddComponent(manager);
        GameObject car = GameClient.Prefab("Objects/Scene1Car");
        car.AddComponent<CharacterController>();
        car.AddComponent<Animation>();
        IncidentTests.IncidentScene();
        GameObject camera = new GameObject("Main Camera");
        camera.AddComponent<Camera>().tag = "MainCamera";
        camera.AddComponent<CameraSmooth>();
        camera.AddComponent<LolCameraController>().CameraTransform = camera.transform;
        Suit role = GameClient.RolePrefab(ModelName.GetResourceUrl(DmRuntimeData.Instance.GetActorModel()));
        if (role.GetComponent<CharacterController>() == null)
        {
            role.gameObject.AddComponent<CharacterController>();
        }
        Transform gestures = new GameObject("FingerGestureControll").transform;
        for (int i = 0; i < 4; i++)
        {
            gestures.Child("control" + i);
        }
        gestures.GetChild(3).gameObject.AddComponent<EasyJoystick>();
        MoveJoystickController.Instance.MoveJoystick.JoystickName = "MoveJoystick";
        CityViews.PlayerNameTag();
        new GameObject("SkillItemManager").AddComponent<SkillItemManager>().canCastList = new List<GameObject>();
        MiNiMap map = GameObject.Find("Canvas_map/Smallmap/map").GetComponent<MiNiMap>();
        map.MiniMapArrow = map.transform.Child("arrow").gameObject;
        map.friendPointList = new List<GameObject>();
        map.enemyPointList = new List<GameObject>();
        for (int i = 0; i < 4; i++)
        {
            map.friendPointList.Add(map.transform.Child("friend" + i).gameObject);
            map.enemyPointList.Add(map.transform.Child("enemy" + i).gameObject);
        }
        LobbyTests.Widgets(GameClient.Prefab(Scene + "TorvatraMultUI").AddComponent<TorvatraScoreUI>());
        LobbyTests.Widgets(GameClient.Prefab(Scene + "Skill").AddComponent<SkillUI>());
        WaitHide wait = GameClient.Prefab(Scene + "WaitHide").AddComponent<WaitHide>();
        wait.numText = new Sprite[10];
        LobbyTests.Widgets(wait);
        foreach (string counter in new[] { "RoundOver", "SkillCountDown" })
        {
            CountDown countDown = GameClient.Prefab(Scene + counter).AddComponent<CountDown>();
            countDown.numText = new Sprite[10];
            LobbyTests.Widgets(countDown);
        }
        LobbyTests.Widgets(GameClient.Prefab("Prefabs/ModulePrefabs/SkillItem/SkillItemCell").AddComponent<SkillItemCell>());
        Transform revive = GameClient.Prefab("Prefabs/ModulePrefabs/TempSkillItem/ReviveImmediateView").transform.Child("btn");
        revive.gameObject.AddComponent<Image>();
        revive.gameObject.AddComponent<Button>();
        LobbyTests.Widgets(GameClient.Prefab(Scene + "EnergyUI").AddComponent<EnergyUIControl>());
        CarbonResult result = GameClient.Prefab(Scene + "battleResult").AddComponent<CarbonResult>();
        LobbyTests.Widgets(result);
        LobbyTests.Widgets(result.ItemBattlePlayerTemp.AddComponent<ItemBattlePlayer>());
        for (int i = 0; i < 3; i++)
        {
            result.starList.Add(result.transform.Child("star" + i).gameObject);
        }
        RankList rank = GameClient.Prefab(Scene + "rankPanel").AddComponent<RankList>();
        rank.grid = rank.transform.Child("grid").gameObject.AddComponent<GridLayoutGroup>();
        UpdateGrid rows = rank.grid.gameObject.AddComponent<UpdateGrid>();
        rows.cell = rank.grid.transform.Child("cell").gameObject;
        ItemManager cell = rows.cell.AddComponent<ItemManager>();
        cell.obj = rows.cell;
        cell.comType = "ItemRank";
        LobbyTests.Widgets(rows.cell.AddComponent<ItemRank>());
    }
}
