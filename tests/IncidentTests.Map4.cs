using UnityEngine;
using Xunit;

// Map 4: the incident scripts' plays and their prefabs' content.
public partial class IncidentTests
{
    static void Map4Scene()
    {
        // The purple crystal's effect, off until a click shows it for its two seconds.
        GameObject effect = GameClient.Prefab("Objects/PurpleCrystal").transform.Child("effect_purplecrystal").gameObject;
        effect.AddComponent<DelayEnable>().delayTime = 2;
        effect.SetActive(false);
    }

    void Plays(Scene4JieKeEnemy jack)
    {
        // A click picks at random: the balloon quiz, whose right answers go out as the param, or a
        // line of its dialog row and the trigger with 0. Once triggered, a click talks.
        jack.EnterOnClickHandler();
        BallAnsUI quiz = UnityEngine.Object.FindObjectOfType<BallAnsUI>();
        if (quiz)
        {
            Triggered(jack, AnswersRightly(quiz));
        }
        else
        {
            Said(jack);
            Triggered(jack);
        }
        Assert.True(jack.IsTriggered);
        jack.EnterTalkTriggerHandler();
        Said(jack);
    }

    void Plays(Scene4LightingEnemy sculpture)
    {
        // A click asks the number guess; its right answer goes out as 6 and the view closes. Once
        // triggered, a click talks.
        sculpture.EnterOnClickHandler();
        Triggered(sculpture, AnswersRightly(UnityEngine.Object.FindObjectOfType<MushroomGuessNumUI>()));
        Assert.True(sculpture.IsTriggered);
        sculpture.EnterTalkTriggerHandler();
        Said(sculpture);
    }

    void Plays(Scene4Tiger tiger)
    {
        // A click sends the trigger with 6 at once.
        tiger.EnterOnClickHandler();
        Triggered(tiger, 6);
        Assert.True(tiger.IsTriggered);
    }

    void Plays(Scene4huangshuijin crystal)
    {
        // Walking in does nothing; a click sends the trigger and shows the crystal's effect.
        crystal.EnterTriggerHandler();
        Assert.False(crystal.isHasSend);
        crystal.EnterOnClickHandler();
        Assert.True(crystal.transform.FindChild("effect_purplecrystal").gameObject.activeSelf);
        Triggered(crystal);
        Assert.True(crystal.IsTriggered);
    }
}
