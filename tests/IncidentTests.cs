using System;
using System.Collections.Generic;
using System.Linq;
using GameServer;
using torvatra;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public partial class IncidentTests : IDisposable
{
    // The round's players, room, scene and second player (its own test class's helpers).
    readonly RoundTests round = new RoundTests();

    public void Dispose()
    {
        round.Dispose();
    }

    [Fact]
    public void IncidentTheOtherPlayerTriggersPlaysHere()
    {
        using (OtherClient other = round.StartRound(round.lobby.Player("Me")))
        {
            CarbonData data = GameCarbonState.Instance.carbonData;
            // The other player pulls the carrot: this client is told (9738) and the carrot rises and goes.
            CarrotControl carrot = Incident<CarrotControl>(14);
            Transform body = carrot.transform.GetChild(0).GetChild(0);
            other.Send(ClientCmd.CMD_REQ_TRIGGER_EVENT, new ReqTriggerEvent { RoomID = data.roomID, SceneID = data.sceneID, uidNpc = 14, uidActor = round.Other.info.Uid });
            Assert.True(GameClient.RunUntil(() => carrot.IsTriggered && !body.gameObject.activeSelf));
        }
    }

    [Theory]
    [InlineData(1, 13, 22)]
    [InlineData(2, 13, 12)]
    [InlineData(3, 13, 12)]
    [InlineData(4, 16, 15)]
    public void IncidentTheRoomHasTriggeredIsRefused(int map, ulong boxUid, ulong goldBoxUid)
    {
        using (OtherClient other = round.StartRound(round.lobby.Player("Me"), map))
        {
            CarbonData data = GameCarbonState.Instance.carbonData;
            // The other player breaks a random box first; this client walks into it before it hears so.
            RandomItemControl box = Incident<RandomItemControl>(boxUid);
            other.Send(ClientCmd.CMD_REQ_TRIGGER_EVENT, new ReqTriggerEvent { RoomID = data.roomID, SceneID = data.sceneID, uidNpc = boxUid, uidActor = round.Other.info.Uid });
            Assert.Equal(ResTriggerEvent.enRetCode.enRetCode_OK, other.Receive<ResTriggerEvent>(ClientCmd.CMD_RES_TRIGGER_EVENT).iRet);
            box.EnterTriggerHandler();
            Assert.Same(box.gameObject, OtherManager.Instance.RandomItemBox);

            // The refusal (9736, not OK): the code hides the box it walked into and lets it go.
            Assert.True(GameClient.RunUntil(() => OtherManager.Instance.RandomItemBox == null));
            Assert.False(box.gameObject.activeSelf);
            Assert.Equal(0, SceneIncidentManager.Instance.awardGoldKnowledge[0]);

            // The other player opens the gold box first too; this client clicks it, holding no random
            // box now, and takes the refusal without an error.
            GoldBoxControl gold = Incident<GoldBoxControl>(goldBoxUid);
            other.Send(ClientCmd.CMD_REQ_TRIGGER_EVENT, new ReqTriggerEvent { RoomID = data.roomID, SceneID = data.sceneID, uidNpc = goldBoxUid, uidActor = round.Other.info.Uid });
            Assert.Equal(ResTriggerEvent.enRetCode.enRetCode_OK, other.Receive<ResTriggerEvent>(ClientCmd.CMD_RES_TRIGGER_EVENT).iRet);
            string thrown = null;
            Application.LogCallback log = (text, stack, type) => thrown = type == LogType.Exception ? text : thrown;
            Application.logMessageReceived += log;
            gold.EnterOnClickHandler();
            Assert.False(GameClient.RunUntil(() => thrown != null, 1), thrown);
            Application.logMessageReceived -= log;
            Assert.True(gold.IsTriggered);
        }
    }

    /// <summary>
    /// Every incident object of the map's position table, in its map's own manager with the script
    /// its row names, played once (an object the manager hides can't be reached) through the entry its
    /// script overrides; then the gold of every trigger the room took reaches the score panel.
    /// </summary>
    [Theory]
    [InlineData(1)]
    [InlineData(2)]
    [InlineData(3)]
    [InlineData(4)]
    [InlineData(5)]
    public void EveryIncidentPlaysOnItsMap(int map)
    {
        using (other = round.StartRound(round.lobby.Player("Me"), map))
        {
            SceneXIncidentManagerBase manager = null;
            Assert.True(GameClient.RunUntil(() => (manager = UnityEngine.Object.FindObjectOfType<SceneXIncidentManagerBase>()) != null && manager.transform.childCount > 0));
            Assert.Equal("Scene" + map + "IncidentManager", manager.GetType().Name);
            IncidentControlBase[] incidents = manager.GetComponentsInChildren<IncidentControlBase>(true);
            Assert.Equal(GameServerStandIn.Incidents(map).Select(i => i.ObjectID), incidents.Select(i => i.objectId));
            foreach (IncidentControlBase incident in incidents.Where(i => i.gameObject.activeInHierarchy))
            {
                Play(incident);
            }

            // Maps 2, 3 and 5 show the score first: the gold waits for the end of the score tip's
            // animation, which calls MoveCompleteHandler.
            int gold = incidents.Count(i => Param(i) != null) * GameServerStandIn.IncidentGold;
            Assert.True(GameClient.RunUntil(() =>
            {
                foreach (TipAnimator tip in UnityEngine.Object.FindObjectsOfType<TipAnimator>())
                {
                    tip.MoveCompleteHandler();
                }
                return GameCarbonState.Instance.scoreUI.moneyText.text == gold.ToString();
            }, 20));
        }
    }

    // The other player of the round that EveryIncidentPlaysOnItsMap plays.
    OtherClient other;

    void Play(IncidentControlBase incident)
    {
        switch (incident)
        {
            case GoldBoxControl x: ClickTriggers(x); break;
            case RandomItemControl x: Plays(x); break;
            case BallAnsControl x: Plays(x); break;
            case CarrotControl x: Plays(x); break;
            case SmallDecorationControl x: Plays(x); break;
            case AiyinsitanControl x: Plays(x); break;
            case AppleTrashControl x: Plays(x); break;
            case BottleTrashControl x: Plays(x); break;
            case CompassControl x: Plays(x); break;
            case CrystalControl x: ClickTriggers(x); break;
            case DragonControl x: ClickTriggers(x); break;
            case GetMapControl x: Plays(x); break;
            case GlobeControl x: Plays(x); break;
            case LeafControl x: Plays(x); break;
            case PumpkinControl x: Plays(x); break;
            case RoadSignControl x: Plays(x); break;
            case RobotControl x: Plays(x); break;
            case Scene1Zhuobielin x: Plays(x); break;
            case StepOnBoxControl x: Plays(x); break;
            case TumblerControl x: Plays(x); break;
            case TwoWheeledControl x: Plays(x); break;
            case MushroomControl x: Plays(x); break;
            case ProtalControl x: Plays(x); break;
            case Scene3DialogControl x: Plays(x); break;
            case Scene4JieKeEnemy x: Plays(x); break;
            case Scene4LightingEnemy x: Plays(x); break;
            case Scene4Tiger x: Plays(x); break;
            case Scene4huangshuijin x: Plays(x); break;
            case Scene5IceFlower x: Plays(x); break;
            case Scene5MoodRiver x: Plays(x); break;
            case Scene5SnowBox x: Plays(x); break;
            case Scene5SnowCar x: Plays(x); break;
            case Scene5Yadianna x: Plays(x); break;
            default: throw new Xunit.Sdk.XunitException("No play for " + incident.GetType().Name);
        }
    }

    /// <summary>
    /// The param of the incident's trigger (9735) as the room took it, or null while none came.
    /// </summary>
    int? Param(IncidentControlBase incident)
    {
        return round.lobby.server.TriggerParam(GameCarbonState.Instance.carbonData.roomID, incident.Uid);
    }

    /// <summary>
    /// The incident's trigger went out with the param, the other player heard of it (9738) and this
    /// client's answer (9736) came back (the manager lets the incident send again).
    /// </summary>
    void Triggered(IncidentControlBase incident, int param = 0)
    {
        Assert.Equal(incident.Uid, other.Receive<ResTriggerEvent>(ClientCmd.CMD_PSH_TRIGGER_EVENT).uidNpc);
        Assert.Equal(param, Param(incident));
        Assert.True(GameClient.RunUntil(() => !incident.isHasSend));
    }

    /// <summary>
    /// The incident sent no trigger and the room has none of it.
    /// </summary>
    void SentNothing(IncidentControlBase incident)
    {
        GameClient.RunUntil(() => false, 0.5f);
        Assert.False(incident.isHasSend);
        Assert.Null(Param(incident));
    }

    /// <summary>
    /// The hint bubble over the incident shows one of the lines of its dialog row; it is then taken
    /// away, as its two seconds would, so that the next incident may speak.
    /// </summary>
    void Said(IncidentControlBase incident)
    {
        Transform bubble = GlobalVar.center.transform.FindChild("SceneIncidentDialog2(Clone)");
        Assert.NotNull(bubble);
        rallavio.SCENE_INCIDENT_DIALOG row = SceneIncidentManager.Instance.GetDialogById(incident.objectId);
        Assert.Contains(bubble.FindChild("Text").GetComponent<Text>().text, new[] { row.dialog1, row.dialog2, row.dialog3 });
        UnityEngine.Object.Destroy(bubble.gameObject);
        Assert.True(GameClient.RunUntil(() => !bubble));
    }

    /// <summary>
    /// Answers the balloon quiz's question rightly (the cell with its row's English word): its one
    /// question then ends it with one right answer.
    /// </summary>
    static int AnswersRightly(BallAnsUI quiz)
    {
        Assert.True(GameClient.RunUntil(() => quiz.questionTxt.text != ""));
        rallavio.ANSWER_SCENEINCIDNET_1_BALLOON row = DataManager.Instance.ReadOneDataConfig<rallavio.ANSWER_SCENEINCIDNET_1_BALLOON_ARRAY>("rallavio_answer_sceneincident_1_balloon").items.First(r => r.chineseStr == quiz.questionTxt.text);
        quiz.SelectAnswer(quiz.cellList.FindIndex(c => c.answerTxt.text == c.indexStr + "." + row.englishStr));
        Assert.True(GameClient.RunUntil(() => !quiz));
        return 1;
    }

    /// <summary>
    /// Picks the number that the guess view asks for once it hides the numbers (the smaller or the
    /// larger); the view ends half a second later with a right answer, which goes out as 6.
    /// </summary>
    static int AnswersRightly(MushroomGuessNumUI quiz)
    {
        Assert.True(GameClient.RunUntil(() => quiz.questionTxt.text != "" && quiz.questionTxt.gameObject.activeSelf));
        int first = int.Parse(quiz.cellList[0].answerTxt.text);
        int second = int.Parse(quiz.cellList[1].answerTxt.text);
        quiz.SelectAnswer((first < second) == (quiz.questionTxt.text == "点击数字小的") ? 0 : 1);
        Assert.True(quiz.isCorrect);
        Assert.True(GameClient.RunUntil(() => !quiz));
        return 6;
    }

    /// <summary>
    /// The base click (the gold box, the crystal, the dragon): the trigger goes out and the room's
    /// answer marks it triggered.
    /// </summary>
    void ClickTriggers(IncidentControlBase incident)
    {
        incident.EnterOnClickHandler();
        Triggered(incident);
        Assert.True(incident.IsTriggered);
    }

    void Plays(RandomItemControl box)
    {
        box.EnterTriggerHandler();
        Triggered(box);
        Assert.True(GameClient.RunUntil(() => !box.gameObject.activeSelf));
    }

    void Plays(BallAnsControl balloon)
    {
        balloon.EnterOnClickHandler();
        Triggered(balloon, AnswersRightly(UnityEngine.Object.FindObjectOfType<BallAnsUI>()));
        Assert.True(balloon.IsTriggered);
    }

    void Plays(CarrotControl carrot)
    {
        Transform body = carrot.transform.GetChild(0).GetChild(0);
        carrot.EnterOnClickHandler();
        Triggered(carrot);
        Assert.True(GameClient.RunUntil(() => carrot.IsTriggered && !body.gameObject.activeSelf));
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
    /// box's lid, the figures' animated models, the sculpture's lightning, and what each map's group
    /// below adds), the hint bubble, the balloon answer's view with its four answers, the score tip of
    /// maps 2, 3 and 5 and the first scene's layer for the award effects.
    /// </summary>
    internal static void IncidentScene()
    {
        foreach (string name in new[] { "BallAns", "RandomItemBox", "Carrot", "SmallDecoration", "GoldBox", "Portal", "Scene3Dialog", "Jack", "LightingSculpture", "Tiger", "PurpleCrystal", "IceFlower", "MoodRiver", "SnowBox", "SnowCar", "Athena", "Aiyinsitan", "AppleTrash", "BottleTrash", "Compass", "Crystal", "Dragon", "GetMap", "Globe", "Leaf", "Pumpkin", "RoadSign", "Robot", "Zhuobielin", "StepOnBox", "Tumbler", "TwoWheeled", "Mushroom", "QuestionBox" })
        {
            IncidentPrefab(name);
        }
        Map1Scene();
        Maps23Scene();
        Map4Scene();
        Transform bubble = GameClient.Prefab("Prefabs/PublicPrefabs/SceneIncidentDialog2").transform;
        bubble.Child("Bg");
        bubble.Child("Text").gameObject.AddComponent<Text>();
        bubble.gameObject.AddComponent<DialogTrack>();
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
        MushroomGuessNumUI guess = GameClient.Prefab("Prefabs/ModulePrefabs/Scene2Incident/MushroomGuessNumUI").AddComponent<MushroomGuessNumUI>();
        LobbyTests.Widgets(guess);
        guess.cellList = new List<MushroomGuessNumCell>();
        for (int i = 0; i < 2; i++)
        {
            MushroomGuessNumCell cell = guess.transform.Child("number" + i).gameObject.AddComponent<MushroomGuessNumCell>();
            LobbyTests.Widgets(cell);
            guess.cellList.Add(cell);
        }
        new GameObject("UIEffect").tag = "UIEffect";
    }

    /// <summary>
    /// An incident object's prefab: its data, its trigger on a child, its body under its model and
    /// the question mark over it.
    /// </summary>
    internal static GameObject IncidentPrefab(string name)
    {
        GameObject incident = GameClient.Prefab("Objects/" + name);
        incident.transform.Child("model").Child("body");
        incident.transform.Child("trigger").gameObject.AddComponent<IncidentTriggerControl>().incidentData = incident.AddComponent<IncidentData>();
        incident.transform.Child("wenhao");
        return incident;
    }
}
