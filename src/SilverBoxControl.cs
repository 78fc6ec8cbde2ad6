/*
 * The click handler only writes a debug log line, and the exit handler has no body.
 */
using UnityEngine;

public class SilverBoxControl : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}

	public void EnterOnClickHandler()
	{
		Debug.Log ("//给予银宝箱奖励");
	}

	public void ExitTriggerHandler()
	{

	}
}
