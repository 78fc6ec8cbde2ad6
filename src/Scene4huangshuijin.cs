/*
 * On click, runs the base click handling, then reactivates the effect_purplecrystal child, calls
 * Refresh on its DelayEnable and plays sound 74.
 */
using UnityEngine;

public class Scene4huangshuijin : IncidentControlBase
{
    void Start()
    {

    }

    public override void EnterTriggerHandler()
    {
        if (_incidentData.IsTriggered)
        {
            return;
        }
    }

    public override void EnterOnClickHandler()
    {
        base.EnterOnClickHandler();

        GameObject effect = transform.FindChild("effect_purplecrystal").gameObject;
        effect.SetActive(true);
        effect.GetComponent<DelayEnable>().Refresh();

        AudioManager.Instance.playMusicByID(74);
    }
}
