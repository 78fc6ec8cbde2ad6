/*
 * Toggles a pilot light every 3 seconds and, through child relay scripts, records by instance ID
 * which colliders enter three zones. A collider is dropped from all records when it leaves the
 * main way.
 */
using UnityEngine;
using System.Collections.Generic;

public class TrafficLightControl : MonoBehaviour {

	public GameObject pilotLight;
	
	private bool _isCanPass;
	private float _timeLastSwitch;
	private Dictionary<int, Collider> _enterOneWayList = new Dictionary<int, Collider> ();
	private Dictionary<int, Collider> _enterOtherWayList = new Dictionary<int, Collider> ();
	private Dictionary<int, Collider> _enterWayList = new Dictionary<int, Collider> ();
	
	void Start () 
	{
		pilotLight = transform.Find ("PilotLight").gameObject;
		_isCanPass = false;
		_timeLastSwitch = Time.time;
	}

	void Update () 
	{
		if (Time.time - _timeLastSwitch < 3.0)
		{
			return;
		}

		// The light is on while passing is closed; the first toggle, 3 seconds after Start, opens
		// passing and turns the light off.
		if (_isCanPass)
		{
			pilotLight.SetActive (true);
			_isCanPass = false;
		}
		else
		{
			pilotLight.SetActive (false);
			_isCanPass = true;
		}
		_timeLastSwitch = Time.time;
	}

	public void EnterOneWay(Collider collider)
	{
		_enterOneWayList[collider.GetInstanceID ()] = collider;
	}

	public void EnterOtherWay(Collider collider)
	{
		_enterOtherWayList[collider.GetInstanceID ()] = collider;
	}

	public void EnterWay(Collider collider)
	{
		if (_isCanPass) 
		{
			// While passing is closed nothing is recorded. Add throws on a collider that is
			// already recorded, unlike the indexer used for the other two zones.
			_enterWayList.Add (collider.GetInstanceID (), collider);
		} 
		else 
		{
		}
	}

	public void ExitWay(Collider collider)
	{
		int initId = collider.GetInstanceID ();
		Collider item;

		//离开红绿灯
		if (_enterOneWayList.ContainsKey (initId) && _enterOtherWayList.ContainsKey (initId) && _enterWayList. TryGetValue(initId, out item))
		{
		}


		_enterOneWayList.Remove (initId);
		_enterOtherWayList.Remove (initId);
		_enterWayList.Remove (initId);
	}
}
