using System.Linq;
using GameServer;
using torvatra;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// Map 1 (second part) and the small decorations of maps 1 and 2: the incident scripts' plays and their prefabs' content.
public partial class IncidentTests
{
    /// <summary>
    /// The pumpkin's faces on the second material of its renderer, the robot's and the tumbler's
    /// animated models, and the figure's model beside its question mark.
    /// </summary>
    static void Map1bScene()
    {
        GameObject pumpkin = GameClient.Prefab("Objects/Pumpkin");
        PumpkinFaceControl face = pumpkin.AddComponent<PumpkinFaceControl>();
        face.pumpkin = pumpkin.transform.GetChild(0).GetChild(0).gameObject.AddComponent<MeshRenderer>();
        face.pumpkin.materials = new[] { Resources.Load<Material>("Materials/Pumpkin"), Resources.Load<Material>("Materials/PumpkinFace") };
        face.noFace = Resources.Load<Texture2D>("Textures/PumpkinNoFace");
        face.normalFace = Resources.Load<Texture2D>("Textures/PumpkinNormal");
        face.smileFace = Resources.Load<Texture2D>("Textures/PumpkinSmile");
        face.cryFace = Resources.Load<Texture2D>("Textures/PumpkinCry");
        face.devilFace = Resources.Load<Texture2D>("Textures/PumpkinDevil");
        GameClient.Prefab("Objects/Robot").transform.GetChild(0).gameObject.AddComponent<Animator>();
        GameClient.Prefab("Objects/Zhuobielin").transform.Child("zuobielin@skin").gameObject.AddComponent<Animator>();
        GameClient.Prefab("Objects/Tumbler").transform.GetChild(0).GetChild(0).gameObject.AddComponent<Animator>();
    }

    void Plays(SmallDecorationControl incident)
    {
        // The first click sends the trigger; the room's answer grants the award, so nothing is said.
        incident.EnterOnClickHandler();
        Triggered(incident);
        Assert.Equal(1, incident.getAwardStatus);
        Assert.Null(GlobalVar.center.transform.FindChild("SceneIncidentDialog2(Clone)"));
        // The next click says a line once, and then the decoration is done.
        incident.EnterOnClickHandler();
        Said(incident);
        Assert.True(incident.IsTriggered);
        incident.EnterOnClickHandler();
        Assert.Null(GlobalVar.center.transform.FindChild("SceneIncidentDialog2(Clone)"));
    }

    void Plays(PumpkinControl incident)
    {
        // One of three at random: a smile and a trigger, a cry and a stop, or a grin and a rush.
        PumpkinFaceControl faces = incident.GetComponent<PumpkinFaceControl>();
        BuffControl buffs = GameCarbonState.Instance.carbonData.GetMySelfPlayerUnit().GetComponent<BuffControl>();
        incident.EnterOnClickHandler();
        Texture face = faces.pumpkin.materials[1].mainTexture;
        if (face == faces.smileFace)
        {
            Triggered(incident);
        }
        else
        {
            Assert.True(buffs.IsHasBuffByType(face == faces.cryFace ? BuffData.TypeEnum.MoveForbid : BuffData.TypeEnum.SpeedChange));
            SentNothing(incident);
        }
        // Then a click says a line.
        incident.EnterOnClickHandler();
        Said(incident);
    }

    void Plays(RoadSignControl incident)
    {
        incident.EnterOnClickHandler();
        SentNothing(incident);
    }

    void Plays(RobotControl incident)
    {
        // A click sends the trigger and says a line.
        incident.EnterOnClickHandler();
        Said(incident);
        Triggered(incident);
        Assert.True(incident.IsTriggered);
    }

    void Plays(Scene1Zhuobielin incident)
    {
        // The hero walks up: the question mark shows.
        Transform hero = GameObject.Find("ActorRoot/HeroPlayer").transform;
        Vector3 was = hero.position;
        hero.position = incident.transform.position;
        Assert.True(GameClient.RunUntil(() => incident.transform.FindChild("wenhao").gameObject.activeSelf));
        hero.position = was;
        // A click hides it; one of two at random: a line and a trigger, or the number guess, whose answer goes out.
        incident.EnterOnClickHandler();
        Assert.False(incident.transform.FindChild("wenhao").gameObject.activeSelf);
        Assert.True(incident.IsTriggered);
        if (GlobalVar.center.transform.FindChild("SceneIncidentDialog2(Clone)") != null)
        {
            Said(incident);
            Triggered(incident);
        }
        else
        {
            MushroomGuessNumUI quiz = UnityEngine.Object.FindObjectOfType<MushroomGuessNumUI>();
            Assert.True(GameClient.RunUntil(() => quiz.questionTxt.text != ""));
            int answer = AnswersRightly(quiz);
            // The view closes half a second later and sends the answer.
            Assert.True(GameClient.RunUntil(() => !quiz));
            Triggered(incident, answer);
        }
    }

    void Plays(StepOnBoxControl incident)
    {
        incident.EnterTriggerHandler();
        SentNothing(incident);
    }

    void Plays(TumblerControl incident)
    {
        // One of two at random: a trigger, or a blow that knocks the player back and stops them, without one.
        incident.EnterOnClickHandler();
        if (incident.isHasSend)
        {
            Triggered(incident);
        }
        else
        {
            PlayerUnit me = GameCarbonState.Instance.carbonData.GetMySelfPlayerUnit();
            Assert.NotNull(me.GetComponent<CollisionMove>());
            Assert.True(me.GetComponent<BuffControl>().IsHasBuffByType(BuffData.TypeEnum.MoveForbid));
            SentNothing(incident);
        }
        // Then a click says a line.
        incident.EnterOnClickHandler();
        Said(incident);
    }

    void Plays(TwoWheeledControl incident)
    {
        // Walking in sends the trigger and puts the player on the bike, faster.
        PlayerUnit me = GameCarbonState.Instance.carbonData.GetMySelfPlayerUnit();
        incident.EnterTriggerHandler();
        Triggered(incident);
        Assert.True(incident.IsTriggered);
        Assert.True(me.GetComponent<BuffControl>().IsHasBuffByType(BuffData.TypeEnum.SpeedChange));
        Assert.Single(me.GetComponentsInChildren<CarDelayEnable>());
    }
}
