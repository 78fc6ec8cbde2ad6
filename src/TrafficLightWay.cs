/*
 * Relays this trigger's enters and exits to the parent's TrafficLightControl as EnterWay and
 * ExitWay; the parent is found at Start.
 */
using UnityEngine;

public class TrafficLightWay : MonoBehaviour {

	public TrafficLightControl TLControl;
	
	void Start () 
	{
		TLControl = transform.parent.GetComponent<TrafficLightControl> ();
	}

	void OnTriggerEnter(Collider collider)
	{
		TLControl.EnterWay (collider);
	}

	void OnTriggerExit(Collider collider)
	{
		TLControl.ExitWay (collider);
	}
}
