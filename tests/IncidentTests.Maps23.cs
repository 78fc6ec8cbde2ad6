using UnityEngine;
using Xunit;

// Maps 2 and 3: the incident scripts' plays and their prefabs' content.
public partial class IncidentTests
{
    static void Maps23Scene()
    {
        // The mushroom's animated model, which it sets standing or walking as the hero comes near.
        GameClient.Prefab("Objects/Mushroom").transform.Child("Mushroom_s_01@skin").gameObject.AddComponent<Animator>();
    }

    void Plays(MushroomControl mushroom)
    {
        // A click closes it at once and hides its question mark, then one of five at random: a line
        // in the bubble, the number quiz (its answer as the param), params 1 or 5, or a 3-second
        // move lock on the player (the last and the line with param 0).
        mushroom.EnterOnClickHandler();
        Assert.True(mushroom.IsTriggered);
        Assert.False(mushroom.transform.FindChild("wenhao").gameObject.activeSelf);
        MushroomGuessNumUI quiz = UnityEngine.Object.FindObjectOfType<MushroomGuessNumUI>();
        if (GlobalVar.center.transform.FindChild("SceneIncidentDialog2(Clone)"))
        {
            Said(mushroom);
            Triggered(mushroom);
        }
        else if (quiz)
        {
            Triggered(mushroom, AnswersRightly(quiz));
        }
        else if (GameCarbonState.Instance.carbonData.GetMySelfPlayerUnit().GetComponent<BuffControl>().IsHasBuffByType(BuffData.TypeEnum.MoveForbid))
        {
            Triggered(mushroom);
        }
        else
        {
            GameClient.RunUntil(() => Param(mushroom) != null);
            Assert.Contains(Param(mushroom) ?? -1, new[] { 1, 5 });
            Triggered(mushroom, Param(mushroom).Value);
        }
    }

    void Plays(ProtalControl portal)
    {
        // The portal's and its exit's click is empty.
        portal.EnterOnClickHandler();
        SentNothing(portal);
    }

    void Plays(Scene3DialogControl dialog)
    {
        // A click sends the trigger and speaks a line; the answer speaks only while no bubble is up.
        dialog.EnterOnClickHandler();
        Triggered(dialog);
        Assert.True(dialog.IsTriggered);
        Said(dialog);
    }
}
