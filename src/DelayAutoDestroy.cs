using UnityEngine;

public class DelayAutoDestroy : MonoBehaviour {

	// Use this for initialization

    public float delayTime = 0.0f;
    private float _startTime;

	void Start () {
        _startTime = Time.time;
	}
	
	// Update is called once per frame
	void Update () {
        // With the default delay of 0, the object is destroyed on the first Update after Start.
        if (Time.time - _startTime > delayTime)
        {
            Destroy(gameObject);
        }
	}
}
