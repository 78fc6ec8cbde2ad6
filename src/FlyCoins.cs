/*
 * On start, converts the fixed screen point (740, 28) to viewport coordinates and then to a world
 * point through the camera on ca, and logs both.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.EventSystems;

public class FlyCoins : MonoBehaviour {

    public Transform ca;

    void Start ()
    {
        Vector3 vectorM = new Vector3(740, 28,0);

        var camera = ca.GetComponent<Camera>();
       
        Vector3 vectorV = camera.ScreenToViewportPoint(vectorM);
        // z stays 0, so the world point lies at zero distance from the camera.
        Vector3 vectorV2 = camera.ViewportToWorldPoint(vectorV);
        Debug.Log(vectorV);
        Debug.Log(vectorV2);
    }
	
	// Update is called once per frame
	void Update () {
	    
	}

    
    
}
