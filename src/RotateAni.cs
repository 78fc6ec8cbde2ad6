using UnityEngine;

public class RotateAni : MonoBehaviour {

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		// Turns clockwise at 50 degrees per second.
		gameObject.transform.Rotate (-Vector3.forward *50f* Time.deltaTime);
	}
}
