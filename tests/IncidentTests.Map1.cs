using UnityEngine;
using Xunit;

// Map 1 and the small decorations of maps 1 and 2: the incident scripts' plays and their prefabs'
// content.
public partial class IncidentTests
{
    /// <summary>
    /// What map 1's scripts read on their prefabs: Einstein's, the robot's, the figure's and the
    /// tumbler's animated models, the trash cans' contents and lids, the compass's hand, the leaves'
    /// effect and the pumpkin's faces on the second material of its renderer.
    /// </summary>
    static void Map1Scene()
    {
        // Einstein's animated model: it stands while the hero is near and runs again when he leaves.
        GameClient.Prefab("Objects/Aiyinsitan").transform.Child("aiyinsitan@skin").gameObject.AddComponent<Animator>();
        // The trash cans: their contents' animation (child 1), still until the trigger, and the lid
        // (child 2) that the trigger moves.
        foreach (string name in new[] { "AppleTrash", "BottleTrash" })
        {
            Transform trash = GameClient.Prefab("Objects/" + name).transform;
            trash.Child("lid").SetSiblingIndex(1);
            trash.Child("contents").SetSiblingIndex(1);
            trash.GetChild(1).gameObject.AddComponent<Animation>().enabled = false;
        }
        // The compass's hand.
        GameClient.Prefab("Objects/Compass").transform.Child("Compass");
        // The leaves' effect beside the script, with its two particle systems.
        GameObject leaf = GameClient.Prefab("Objects/Leaf");
        LeafEffectControl effect = leaf.AddComponent<LeafEffectControl>();
        effect.ps1 = leaf.transform.Child("ps1").gameObject.AddComponent<ParticleSystem>();
        effect.ps2 = leaf.transform.Child("ps2").gameObject.AddComponent<ParticleSystem>();
        // The pumpkin's faces, swapped on the second material of its renderer.
        GameObject pumpkin = GameClient.Prefab("Objects/Pumpkin");
        PumpkinFaceControl face = pumpkin.AddComponent<PumpkinFaceControl>();
        face.pumpkin = pumpkin.transform.GetChild(0).GetChild(0).gameObject.AddComponent<MeshRenderer>();
        face.pumpkin.materials = new[] { Resources.Load<Material>("Materials/Pumpkin"), Resources.Load<Material>("Materials/PumpkinFace") };
        face.noFace = Resources.Load<Texture2D>("Textures/PumpkinNoFace");
        face.normalFace = Resources.Load<Texture2D>("Textures/PumpkinNormal");
        face.smileFace = Resources.Load<Texture2D>("Textures/PumpkinSmile");
        face.cryFace = Resources.Load<Texture2D>("Textures/PumpkinCry");
        face.devilFace = Resources.Load<Texture2D>("Textures/PumpkinDevil");
        // The robot's, the figure's and the tumbler's animated models.
        GameClient.Prefab("Objects/Robot").transform.GetChild(0).gameObject.AddComponent<Animator>();
        GameClient.Prefab("Objects/Zhuobielin").transform.Child("zuobielin@skin").gameObject.AddComponent<Animator>();
        GameClient.Prefab("Objects/Tumbler").transform.GetChild(0).GetChild(0).gameObject.AddComponent<Animator>();
    }

    void Plays(AiyinsitanControl incident)
    {
        // A click marks it triggered at once, hides its question mark and picks at random: a line
        // spoken, which goes out with param 0, or the balloon quiz, whose right answers go out.
        incident.EnterOnClickHandler();
        Assert.True(incident.IsTriggered);
        Assert.False(incident.transform.FindChild("wenhao").gameObject.activeSelf);
        BallAnsUI quiz = Object.FindObjectOfType<BallAnsUI>();
        if (quiz == null)
        {
            Said(incident);
            Triggered(incident);
        }
        else
        {
            Triggered(incident, AnswersRightly(quiz));
        }
    }

    void Plays(AppleTrashControl incident)
    {
        Opens(incident);
    }

    void Plays(BottleTrashControl incident)
    {
        Opens(incident);
    }

    /// <summary>
    /// A trash can's click sends its trigger and speaks; the room's answer starts its contents'
    /// animation, moves its lid in two steps and shows the first line of dialog row 70002.
    /// </summary>
    void Opens(IncidentControlBase trash)
    {
        Animation contents = trash.transform.GetChild(1).GetComponent<Animation>();
        Transform lid = trash.transform.GetChild(2);
        Assert.False(contents.enabled);
        trash.EnterOnClickHandler();
        Said(trash);
        Triggered(trash);
        Assert.True(trash.IsTriggered);
        Assert.True(contents.enabled);
        Assert.True(GameClient.RunUntil(() => lid.localPosition == new Vector3(0.013f, -0.073f, 0.203f)));
        Assert.True(BagTests.Shown(SceneIncidentManager.Instance.GetDialogById(70002).dialog1));
    }

    void Plays(CompassControl incident)
    {
        // A click marks it triggered on this client alone, sends nothing, and turns its hand a
        // degree a frame toward the last unopened gold box, in eighths of a turn clockwise from +z.
        Transform hand = incident.transform.FindChild("Compass");
        int direction = Object.FindObjectOfType<Scene1IncidentManager>().GetGoldBoxDirection(incident.transform.position);
        incident.EnterOnClickHandler();
        Assert.True(incident.IsTriggered);
        Assert.True(GameClient.RunUntil(() => hand.localRotation != Quaternion.identity));
        // At most 405 degrees (an extra turn under 180), then it rests on the box's eighth.
        int frames = 0;
        Vector3 aim = Quaternion.Euler(0, 0, (direction - 1) * 45) * Vector3.up;
        Assert.True(GameClient.RunUntil(() => frames++ > 405 && Vector3.Angle(hand.localRotation * Vector3.up, aim) < 0.5f, 20));
        SentNothing(incident);
    }

    void Plays(GetMapControl incident)
    {
        // Its click only logs.
        incident.EnterOnClickHandler();
        SentNothing(incident);
    }

    void Plays(GlobeControl incident)
    {
        // A click speaks a line of its row and sends nothing.
        incident.EnterOnClickHandler();
        Said(incident);
        SentNothing(incident);
    }

    void Plays(LeafControl incident)
    {
        // Walking in starts the leaves' effect and, two times in five, opens the balloon quiz, whose
        // right answers go out; else nothing goes out. Walking out stops the effect.
        incident.EnterTriggerHandler();
        BallAnsUI quiz = Object.FindObjectOfType<BallAnsUI>();
        if (quiz != null)
        {
            Triggered(incident, AnswersRightly(quiz));
        }
        else
        {
            SentNothing(incident);
        }
        incident.ExitTriggerHandler();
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
            Triggered(incident, AnswersRightly(UnityEngine.Object.FindObjectOfType<MushroomGuessNumUI>()));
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
