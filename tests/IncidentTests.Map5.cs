using UnityEngine;
using Xunit;

// Map 5: the incident scripts' plays and their prefabs' content.
public partial class IncidentTests
{
    void Plays(Scene5IceFlower incident)
    {
        // Walking in opens the number guess; its right answer goes out as 6, puts the hero at
        // (5, 0.4, 0.2) in its root and hides the flower.
        incident.EnterTriggerHandler();
        Triggered(incident, AnswersRightly(UnityEngine.Object.FindObjectOfType<MushroomGuessNumUI>()));
        Assert.Equal(new Vector3(5f, 0.4f, 0.2f), GameObject.Find("ActorRoot/HeroPlayer").transform.localPosition);
        Assert.False(incident.gameObject.activeSelf);
    }

    void Plays(Scene5MoodRiver incident)
    {
        // Walking in sends the trigger; the room's answer marks it triggered.
        incident.EnterTriggerHandler();
        Triggered(incident);
        Assert.True(incident.IsTriggered);
    }

    void Plays(Scene5SnowBox incident)
    {
        // A click sends the trigger and hides the box for good.
        incident.EnterOnClickHandler();
        Triggered(incident);
        Assert.False(incident.gameObject.activeSelf);
    }

    void Plays(Scene5SnowCar incident)
    {
        // Walking in sends the trigger, speeds the player up and seats it on a copy of the car.
        PlayerUnit me = GameCarbonState.Instance.carbonData.allPlayer[GameCarbonState.Instance.carbonData.uidMySelf];
        incident.EnterTriggerHandler();
        Triggered(incident);
        Assert.True(me.GetComponent<BuffControl>().IsHasBuffByType(BuffData.TypeEnum.SpeedChange));
        Assert.Single(me.GetComponentsInChildren<CarDelayEnable>());
        Assert.False(incident.gameObject.activeSelf);
    }

    void Plays(Scene5Yadianna incident)
    {
        // A click picks the balloon quiz (its right answers go out) or a line of her row (0 goes out).
        incident.EnterOnClickHandler();
        BallAnsUI quiz = UnityEngine.Object.FindObjectOfType<BallAnsUI>();
        if (quiz)
        {
            Triggered(incident, AnswersRightly(quiz));
        }
        else
        {
            Said(incident);
            Triggered(incident);
        }
        // Once triggered, a click is a talk: another line of her row.
        incident.EnterTalkTriggerHandler();
        Said(incident);
    }
}
