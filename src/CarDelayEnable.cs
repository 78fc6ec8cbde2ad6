/*
 * Freezes the hero's Animator at Start. After delayTime seconds (counted from Start or the last
 * Refresh) it destroys its own object, zeroes the hero's local position and resumes its animation.
 */
using UnityEngine;

public  class CarDelayEnable : MonoBehaviour {

	private float _startTime;
	public float delayTime = 4.0f;
	public GameObject hero;

	void Start ()
	{
		_startTime = Time.time;
		hero.transform.GetComponent<Animator> ().speed = 0;
	}

	public void Refresh()
	{
		_startTime = Time.time;
	}

	void Update ()
	{
		if(Time.time - _startTime > delayTime)
		{
			Destroy(this.gameObject);
			// Destroy is deferred to the end of the frame, so these lines still run.
			hero.transform.localPosition = new Vector3(0,0,0);
			hero.transform.GetComponent<Animator> ().speed = 1;
		}
	}
}
