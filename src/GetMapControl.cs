/*
 * Handles the map incident's click by logging only; the other overrides are empty, so entering,
 * leaving or a server trigger does nothing.
 */
using UnityEngine;

public class GetMapControl : IncidentControlBase {

	// Use this for initialization
	void Start ()
	{
	
	}

    public override void EnterOnClickHandler()
    {
        Debug.Log("//给予地图奖励");

    }

    public override void ExitTriggerHandler()
    {

    }

    public override void EnterTriggerHandler()
    {
    }

    public override void IncidentTriggeredHandler(ulong playerId)
    {
        
    }
}
