using UnityEngine;

public class ChangeWidthOfOutline : MonoBehaviour {

    SkinnedMeshRenderer smr;

	// Use this for initialization
	void Start () 
    {
        smr = gameObject.GetComponent<SkinnedMeshRenderer>();
	}

    // Update is called once per frame
	void Update () 
    {
        // Logs the _Outline value every frame. Reading .material gives this renderer its own
        // material instance.
        Debug.Log(smr.material.GetFloat("_Outline"));
	}
}
