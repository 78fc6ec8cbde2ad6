/*
 * Runs on the spawned ship: it caches the UFO, airship and space station children and attaches the
 * teleport behaviours to the CylinderCollider and DownCollider children, handing the UFO transform
 * to the first.
 */
using UnityEngine;

public class Scene23ShipControl : MonoBehaviour {

    private Transform _ufo;
    private Transform _airship;
    private Transform _spaceStation;
	
    void Start () 
	{
        _ufo = transform.Find("UFO");
        _airship = transform.Find("AirShip");
        _spaceStation = transform.Find("SpaceStation");

        Transform t = transform.Find("CylinderCollider");
        t.gameObject.AddComponent<Scene2UFOControl>().ufo = _ufo;

        Transform t2 = transform.Find("DownCollider");
        t2.gameObject.AddComponent<Scene2LightRoadDownControl>();
    }
	
    void Update () 
	{
	    
	}
}
