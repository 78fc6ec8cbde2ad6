using UnityEngine;

/// <summary>
/// When a collider enters the trigger, stops the Animation on that object, logs its name and starts
/// a ten-second countdown that Update decreases.
/// </summary>
public class StopAnimaion : MonoBehaviour {
    private float stopTime;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        if (stopTime > 0f)
        {
            stopTime -= Time.deltaTime;
        }
	}

    void OnTriggerEnter(Collider other)
    {
        other.transform.GetComponent<Animation>().Stop();
        Debug.Log("Stop Animation:"+other.name);
        stopTime = 10f;
    }

    void OnTriggerStay(Collider other)
    {
        if (stopTime <= 0f)
        {
        }
    }
}
