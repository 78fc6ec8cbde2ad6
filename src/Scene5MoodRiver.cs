/*
 * When a player enters and the incident is untriggered, sends a trigger request through the base
 * SendTriggerToServer; clicks do nothing.
 */
using UnityEngine;

public class Scene5MoodRiver : IncidentControlBase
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

        SendTriggerToServer();
    }

    public override void EnterOnClickHandler()
    {
        if (_incidentData.IsTriggered)
        {
            return;
        }
    }
}
