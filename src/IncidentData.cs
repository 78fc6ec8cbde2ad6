using UnityEngine;

/// <summary>
/// Shared state of one incident, read by the control on this object and by IncidentTriggerControl.
/// </summary>
public class IncidentData : MonoBehaviour {
    public bool IsTriggered;
    public ulong Uid;
    public int ObjectId;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
