using UnityEngine;

public class Shadow : MonoBehaviour {

    public RenderTexture shadowTexture;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        // Reading material gives this renderer its own material instance.
        gameObject.GetComponent<Renderer>().material.mainTexture = shadowTexture;

    }

    void OnGUI()
    {
    }
}
