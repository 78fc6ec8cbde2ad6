/*
 * Reports each collider entering this trigger to the parent's TrafficLightControl via
 * EnterOtherWay; exits go unreported.
 */
using UnityEngine;

public class TrafficLightOtherWay : MonoBehaviour {

	public TrafficLightControl TLControl;
	
	void Start () 
	{
		TLControl = transform.parent.GetComponent<TrafficLightControl> ();
	}

	void OnTriggerEnter(Collider collider)
	{
		TLControl.EnterOtherWay (collider);
	}
	
	void OnTriggerExit(Collider collider)
	{
		
	}
}
