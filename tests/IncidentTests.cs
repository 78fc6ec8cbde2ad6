using System;
using System.Collections.Generic;
using System.Linq;
using GameServer;
using torvatra;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class IncidentTests : IDisposable
{
    // The round's players, room, scene and second player (its own test class's helpers).
    readonly RoundTests round = new RoundTests();

    public void Dispose()
    {
        round.Dispose();
    }

    [Fact]
    public void IncidentsPlayForThePlayerAndTheRoom()
    {
        using (OtherClient other = round.StartRound(round.lobby.Player("Me")))
        {
            CarbonData data = GameCarbonState.Instance.carbonData;
            ulong me = DmRuntimeData.Instance.GetActorUID();

            // The random item box the player walks into: it breaks here, the other player hears of
            // it (9738) and the gold award comes (9742).
            RandomItemControl box = Incident<RandomItemControl>(12);
            box.EnterTriggerHandler();
            Assert.True(GameClient.RunUntil(() => !box.gameObject.activeSelf));
            ResTriggerEvent told = other.Receive<ResTriggerEvent>(ClientCmd.CMD_PSH_TRIGGER_EVENT);
            Assert.Equal(12ul, told.uidNpc);
            Assert.Equal(me, told.uidActor);
            Assert.True(GameClient.RunUntil(() => SceneIncidentManager.Instance.awardGoldKnowledge[0] == GameServerStandIn.IncidentGold));

            // The balloon answer: its question from the table, an answer, then the count goes up.
            BallAnsControl balloon = Incident<BallAnsControl>(11);
            balloon.EnterOnClickHandler();
            BallAnsUI quiz = UnityEngine.Object.FindObjectOfType<BallAnsUI>();
            Assert.True(GameClient.RunUntil(() => quiz.questionTxt.text != ""));
            Assert.Contains(quiz.questionTxt.text, new[] { "苹果", "香蕉", "猫", "老鼠", "气球" });
            quiz.SelectAnswer(0);
            Assert.True(GameClient.RunUntil(() => !quiz));
            Assert.True(balloon.IsTriggered);
            Assert.Equal(11ul, other.Receive<ResTriggerEvent>(ClientCmd.CMD_PSH_TRIGGER_EVENT).uidNpc);
            Assert.True(GameClient.RunUntil(() => SceneIncidentManager.Instance.awardGoldKnowledge[0] == 2 * GameServerStandIn.IncidentGold));

            // The other player pulls the carrot: this client is told (9738) and the carrot rises and goes.
            CarrotControl carrot = Incident<CarrotControl>(14);
            Transform body = carrot.transform.GetChild(0).GetChild(0);
            other.Send(ClientCmd.CMD_REQ_TRIGGER_EVENT, new ReqTriggerEvent { RoomID = data.roomID, SceneID = data.sceneID, uidNpc = 14, uidActor = round.Other.info.Uid });
            Assert.True(GameClient.RunUntil(() => carrot.IsTriggered && !body.gameObject.activeSelf));
        }
    }

    [Fact]
    public void IncidentTheRoomHasTriggeredIsRefused()
    {
        using (OtherClient other = round.StartRound(round.lobby.Player("Me")))
        {
            CarbonData data = GameCarbonState.Instance.carbonData;
            // The other player breaks the second box first; this client walks into it before it hears so.
            RandomItemControl box = Incident<RandomItemControl>(13);
            other.Send(ClientCmd.CMD_REQ_TRIGGER_EVENT, new ReqTriggerEvent { RoomID = data.roomID, SceneID = data.sceneID, uidNpc = 13, uidActor = round.Other.info.Uid });
            Assert.Equal(ResTriggerEvent.enRetCode.enRetCode_OK, other.Receive<ResTriggerEvent>(ClientCmd.CMD_RES_TRIGGER_EVENT).iRet);
            box.EnterTriggerHandler();
            Assert.Same(box.gameObject, OtherManager.Instance.RandomItemBox);

            // The refusal (9736, not OK): the code hides the box it walked into and lets it go.
            Assert.True(GameClient.RunUntil(() => OtherManager.Instance.RandomItemBox == null));
            Assert.False(box.gameObject.activeSelf);
            Assert.Equal(0, SceneIncidentManager.Instance.awardGoldKnowledge[0]);
        }
    }

    [Theory]
    [InlineData(2)]
    [InlineData(3)]
    [InlineData(4)]
    [InlineData(5)]
    public void IncidentsOfMapsTwoToFivePlayOnTheirMap(int map)
    {
        using (OtherClient other = round.StartRound(round.lobby.Player("Me"), map))
        {
            // The map's incident objects (8976) in its own manager, each with the script its row names.
            SceneXIncidentManagerBase manager = null;
            Assert.True(GameClient.RunUntil(() => (manager = UnityEngine.Object.FindObjectOfType<SceneXIncidentManagerBase>()) != null && manager.transform.childCount > 0));
            Assert.Equal("Scene" + map + "IncidentManager", manager.GetType().Name);
            IncidentControlBase[] incidents = manager.GetComponentsInChildren<IncidentControlBase>(true);
            Assert.Equal(GameServerStandIn.Incidents(map).Select(i => i.ObjectID), incidents.Select(i => i.objectId));

            // The gold box clicked and the random item box walked into: each is answered (9736), the
            // other player hears of it (9738) and its gold (9742) reaches the score panel.
            GoldBoxControl gold = null;
            Assert.True(GameClient.RunUntil(() => (gold = incidents.OfType<GoldBoxControl>().FirstOrDefault(g => g.gameObject.activeInHierarchy)) != null));
            gold.EnterOnClickHandler();
            Assert.True(GameClient.RunUntil(() => gold.IsTriggered));
            Assert.Equal(gold.Uid, other.Receive<ResTriggerEvent>(ClientCmd.CMD_PSH_TRIGGER_EVENT).uidNpc);
            RandomItemControl box = incidents.OfType<RandomItemControl>().First();
            box.EnterTriggerHandler();
            Assert.True(GameClient.RunUntil(() => !box.gameObject.activeSelf));
            Assert.Equal(box.Uid, other.Receive<ResTriggerEvent>(ClientCmd.CMD_PSH_TRIGGER_EVENT).uidNpc);
            // Maps 2, 3 and 5 show the score first: the gold waits for the end of the score tip's
            // animation, which calls MoveCompleteHandler.
            foreach (TipAnimator tip in UnityEngine.Object.FindObjectsOfType<TipAnimator>())
            {
                tip.MoveCompleteHandler();
            }
            Assert.True(GameClient.RunUntil(() => GameCarbonState.Instance.scoreUI.moneyText.text == (2 * GameServerStandIn.IncidentGold).ToString(), 20));
        }
    }

    static T Incident<T>(ulong uid) where T : IncidentControlBase
    {
        T incident = null;
        GameClient.RunUntil(() => (incident = UnityEngine.Object.FindObjectsOfType<T>().FirstOrDefault(i => i.Uid == uid)) != null);
        return incident;
    }

    /// <summary>
    /// The incident objects of maps 1-5 as their prefabs hold them (the incident's data on the object,
    /// its trigger on a child, its body under its model, the question mark over a figure; the gold
    /// box's lid, the figures' animated models, the sculpture's lightning), the balloon answer's view
    /// with its four answers, the score tip of maps 2, 3 and 5 and the first scene's layer for the
    /// award effects.
    /// </summary>
    internal static void IncidentScene()
    {
        foreach (string name in new[] { "BallAns", "RandomItemBox", "Carrot", "SmallDecoration", "GoldBox", "Portal", "Scene3Dialog", "Jack", "LightingSculpture", "Tiger", "PurpleCrystal", "IceFlower", "MoodRiver", "SnowBox", "SnowCar", "Athena" })
        {
            GameObject incident = GameClient.Prefab("Objects/" + name);
            incident.transform.Child("model").Child("body");
            incident.transform.Child("trigger").gameObject.AddComponent<IncidentTriggerControl>().incidentData = incident.AddComponent<IncidentData>();
            incident.transform.Child("wenhao");
        }
        GameClient.Prefab("Objects/GoldBox").transform.Child("GoldBox").gameObject.AddComponent<Animation>();
        GameClient.Prefab("Objects/Jack").transform.Child("Jack@skin").gameObject.AddComponent<Animator>();
        GameClient.Prefab("Objects/Athena").transform.Child("Athena@skin").gameObject.AddComponent<Animator>();
        GameClient.Prefab("Objects/LightingSculpture").transform.Child("Sculpture_03_001 (1)").Child("effect_kukulattack");
        Transform tip = GameClient.Prefab("Prefabs/PublicPrefabs/SceneIncidentTextAward").transform.Child("Award").Child("Text");
        tip.gameObject.AddComponent<Text>();
        tip.gameObject.AddComponent<TipAnimator>();
        BallAnsUI quiz = GameClient.Prefab("Prefabs/ModulePrefabs/Scene1Incident/BallAnsUI").AddComponent<BallAnsUI>();
        LobbyTests.Widgets(quiz);
        quiz.cellList = new List<BallAnsUICell>();
        for (int i = 0; i < 4; i++)
        {
            BallAnsUICell cell = quiz.transform.Child("answer" + i).gameObject.AddComponent<BallAnsUICell>();
            LobbyTests.Widgets(cell);
            cell.indexStr = "ABCD".Substring(i, 1);
            quiz.cellList.Add(cell);
        }
        new GameObject("UIEffect").tag = "UIEffect";
    }
}
