using UnityEngine;
using UnityEngine.UI;

public class NetDelayUI : MonoBehaviour {

    /// <summary>
    /// The static field holds the most recently started instance only.
    /// </summary>
    public static Text obj;

	// Use this for initialization
	void Start () {
        obj = GetComponent<Text>();

	}
	
	// Update is called once per frame
	void Update () {

    }
}
