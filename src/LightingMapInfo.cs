using UnityEngine;

public class LightingMapInfo : MonoBehaviour {

	public int LightmapingIndex;

	public Vector4 LightmapingOffset;

	// Use this for initialization
	void Start () {
		// Index and scale-offset must match the slot order in LightmapSettings.lightmaps.
		GetComponent<Renderer>().lightmapIndex = LightmapingIndex;
		GetComponent<Renderer>().lightmapScaleOffset = LightmapingOffset;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
