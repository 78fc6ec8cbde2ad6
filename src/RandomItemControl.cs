/*
 * A random item box that sends its trigger request as soon as the hero walks in and records itself
 * in OtherManager.RandomItemBox so a failed response can hide it. On a confirmed trigger it hides
 * and spawns a break effect.
 */
using UnityEngine;

public class RandomItemControl : IncidentControlBase
{

	// Use this for initialization
	void Start () {
	
	}

    public override void EnterTriggerHandler()
    {
        if (_incidentData.IsTriggered)
        {
            return;
        }
        OtherManager.Instance.RandomItemBox = gameObject;
        SendTriggerToServer();
    }

    public override void IncidentTriggeredHandler(ulong playerId)
    {
        base.IncidentTriggeredHandler(playerId);
        gameObject.SetActive(false);
        LoadEffect();
    }


    public void LoadEffect()
    {
        GameObject go = GameObject.Instantiate(Resources.Load("Prefabs/Effects/effect_breakCase") as GameObject);
        go.transform.position = gameObject.transform.position; 
        go.transform.rotation = gameObject.transform.rotation;
    }

}
