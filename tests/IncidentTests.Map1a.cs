using System.Linq;
using GameServer;
using torvatra;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// Map 1 (first part): the incident scripts' plays and their prefabs' content.
public partial class IncidentTests
{
    static void Map1aScene()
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

    void Plays(CrystalControl incident)
    {
        // The base click: the trigger goes out and the room's answer marks it triggered.
        incident.EnterOnClickHandler();
        Triggered(incident);
        Assert.True(incident.IsTriggered);
    }

    void Plays(DragonControl incident)
    {
        // The base click: the trigger goes out and the room's answer marks it triggered.
        incident.EnterOnClickHandler();
        Triggered(incident);
        Assert.True(incident.IsTriggered);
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
}
