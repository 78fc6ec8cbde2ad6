/*
 * Alternates the object between full scale and 0.01 scale on a one-second cycle: full for the
 * first half second, shrunk for the second half.
 */
using UnityEngine;

public class Blink : MonoBehaviour 
{
	private float time;
	public void refresh()
	{
		// Resets the scale only; time is left alone, so past the half-second mark the next Update
		// shrinks it again.
		gameObject.transform.localScale = new Vector3(1,1,1);
	}
	void Update () {
		if(time < 1.0f)
		{
			time += Time.deltaTime;
		}
		if(time >= 0.5f)
		{
			gameObject.transform.localScale = new Vector3(0.01f,0.01f,0.01f);
		}
		if(time >= 1.0f)
		{
			gameObject.transform.localScale = new Vector3(1,1,1);
			time = 0.0f;
		}
	}
}
