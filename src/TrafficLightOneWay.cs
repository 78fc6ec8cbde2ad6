/*
 * Reports each collider entering this trigger to the parent's TrafficLightControl via EnterOneWay;
 * exits go unreported.
 */
using UnityEngine;

public class TrafficLightOneWay : MonoBehaviour {

	public TrafficLightControl TLControl;

	void Start () 
	{
		TLControl = transform.parent.GetComponent<TrafficLightControl> ();
	}

	void OnTriggerEnter(Collider collider)
	{
		TLControl.EnterOneWay (collider);
	}

	void OnTriggerExit(Collider collider)
	{

	}
}
