/*
 * Deactivates its own object once delayTime seconds pass after Start or after the latest Refresh.
 */
using UnityEngine;

public class DelayEnable : MonoBehaviour {
	
	public float delayTime;
	private float _startTime;

	void Start ()
	{
		_startTime = Time.time;
	}

	public void Refresh()
	{
		_startTime = Time.time;
	}

	void Update ()
	{
		if(Time.time - _startTime > delayTime)
		{
			gameObject.SetActive(false);
		}
	}
}
