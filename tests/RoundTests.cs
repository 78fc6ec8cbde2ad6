using System;
using System.Collections.Generic;
using System.Linq;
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
    readonly LobbyTests lobby = new LobbyTests();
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
        using (OtherClient other = StartRound())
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
    /// Me (owner, cat) and Other (mouse) in my room, the round's scene and views in their prefabs, then
    /// the owner's start: 8976 and 9499 come, the map loads and this client reports ready (9739). The
    /// other player enters the round as its client does: its own 20481 (create player) and 9739.
    /// </summary>
    internal OtherClient StartRound()
    {
        MyTeamUI room = lobby.CreateRoom(lobby.Player("Me"));
        RoundScene();
        GameServerStandIn.Actor otherActor = Other = lobby.Player("Other");
        OtherClient other = lobby.Join(otherActor);
        room.multiStart.onClick.Invoke();
        Assert.True(GameClient.RunUntil(() => GameClient.IsIn(GAME_STATE_TYPE.GameState_Carbon)));
        PushStartGame start = other.Receive<PushStartGame>(ClientCmd.CMD_PSH_START_GAME);
        Carbon_CreatePlayer create = new Carbon_CreatePlayer();
        create.player = new CarbonPlayerData();
        create.player.uid = otherActor.info.Uid;
        create.player.name = otherActor.info.strNmae;
        create.player.model = otherActor.info.modelID;
        create.player.facade = otherActor.info.facadeID;
        create.player.teamType = FuBenTeamType.FuBenTeamType_Mouse;
        create.player.pos = new pbVector3();
        other.Send(ClientCmd.CMD_REQ_FUBEN_NET, SubMsg(start, otherActor, ClientSubCmd_Carbon.CMD_CARBON_CREATE_PLAYER, create));
        other.Send(ClientCmd.CMD_REQ_GAME_INITFINISH, new ReqGameInitFinished { RoomID = start.RoomID, SceneID = start.SceneID });
        other.Receive<ResGameInitFinished>(ClientCmd.CMD_RES_GAME_INITFINISH);
        return other;
    }

    static BroadcastFuBenMsg SubMsg(PushStartGame start, GameServerStandIn.Actor from, ClientSubCmd_Carbon cmd, ProtoBuf.IExtensible body)
    {
        BroadcastFuBenMsg msg = new BroadcastFuBenMsg();
        msg.RoomID = start.RoomID;
        msg.SceneID = start.SceneID;
        msg.Source = from.info.Uid;
        msg.SubCmd = (int)cmd;
        msg.data = ZyGames.Framework.Common.Serialization.ProtoBufUtils.Serialize(body, true);
        return msg;
    }

    /// <summary>
    /// What the round's scene and prefabs hold: the map's scene object with its incident manager, its
    /// incident objects, the SkillItemManager object, the score panel, the skill buttons, the energy view, the wait and
    /// round-over counters.
    /// </summary>
    internal static void RoundScene()
    {
        GameClient.Prefab("Scenes/TORVATRA_BeakTown").transform.Child("SceneIncidentManager").gameObject.AddComponent<Scene1IncidentManager>();
        GameObject car = GameClient.Prefab("Objects/Scene1Car");
        car.AddComponent<CharacterController>();
        car.AddComponent<Animation>();
        IncidentTests.IncidentScene();
        LobbyTests.Widgets(GameClient.Prefab("Prefabs/Common/PlayerName").AddComponent<PlayerName>());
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
        CountDown roundOver = GameClient.Prefab(Scene + "RoundOver").AddComponent<CountDown>();
        roundOver.numText = new Sprite[10];
        LobbyTests.Widgets(roundOver);
        LobbyTests.Widgets(GameClient.Prefab("Prefabs/ModulePrefabs/SkillItem/SkillItemCell").AddComponent<SkillItemCell>());
        LobbyTests.Widgets(GameClient.Prefab(Scene + "EnergyUI").AddComponent<EnergyUIControl>());
        CarbonResult result = GameClient.Prefab(Scene + "battleResult").AddComponent<CarbonResult>();
        LobbyTests.Widgets(result);
        LobbyTests.Widgets(result.ItemBattlePlayerTemp.AddComponent<ItemBattlePlayer>());
        for (int i = 0; i < 3; i++)
        {
            result.starList.Add(result.transform.Child("star" + i).gameObject);
        }
    }
}
