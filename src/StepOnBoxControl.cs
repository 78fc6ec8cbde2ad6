/*
 * Its enter-trigger override returns when triggered and otherwise takes no action.
 */
using UnityEngine;

public class StepOnBoxControl : IncidentControlBase
{
	void Start ()
    {
	
	}

    public override void EnterTriggerHandler()
    {
        if (_incidentData.IsTriggered)
        {
            return;
        }
    }
}
