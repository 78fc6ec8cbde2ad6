using UnityEngine;

public class TestMove : MonoBehaviour {

    public LolCameraController CameraController;
    // Use this for initialization
    void Start () {
        // Locks the camera center on the target's position at start.
        CameraController.LockCenter(CameraController.Target.position);
    }
	
	// Update is called once per frame
	void Update () {
	    	
	}

}
