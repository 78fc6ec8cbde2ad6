/*
 * Turns this object to match the main camera's rotation about ten times a second, finding the
 * camera by its MainCamera tag at start and again whenever the reference is lost.
 */
using UnityEngine;

public class World3DButton : MonoBehaviour 
{
    public Transform mainCamera;
    private float delay = 0.0f;
    
    // Use this for initialization
    void Start ()
{	mainCamera = GameObject.FindGameObjectWithTag("MainCamera").transform;
    }
	
    void Update()
    {
        delay -= Time.deltaTime;
        if (delay < 0)
        {
            if (mainCamera != null)
            {
                transform.rotation = mainCamera.transform.rotation;
            }
            else
            {
                mainCamera = GameObject.FindGameObjectWithTag("MainCamera").transform;
            }
            delay = 0.1f;
        }
    }
}
