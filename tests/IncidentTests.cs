using System;
using System.Collections.Generic;
using System.Linq;
using GameServer;
using torvatra;
using UnityEngine;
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

    static T Incident<T>(ulong uid) where T : IncidentControlBase
    {
        T incident = null;
        GameClient.RunUntil(() => (incident = UnityEngine.Object.FindObjectsOfType<T>().FirstOrDefault(i => i.Uid == uid)) != null);
        return incident;
    }

    /// <summary>
    /// Map 1's incident objects as their prefabs hold them (the incident's data on the object, its
    /// trigger on a child, the carrot's body under its model), the balloon answer's view with its four
    /// answers and the first scene's layer for the award effects.
    /// </summary>
    internal static void IncidentScene()
    {
        foreach (string name in new[] { "BallAns", "RandomItemBox", "Carrot" })
        {
            GameObject incident = GameClient.Prefab("Objects/" + name);
            incident.transform.Child("model").Child("body");
            incident.transform.Child("trigger").gameObject.AddComponent<IncidentTriggerControl>().incidentData = incident.AddComponent<IncidentData>();
        }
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
