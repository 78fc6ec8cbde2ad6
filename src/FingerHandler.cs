/*
 * Turns pinch gestures into zoom on a LolCameraController. It ignores them while the write-only
 * Enable property is false.
 */
using UnityEngine;


public class FingerHandler : MonoBehaviour {
	private DragGesture			dragGesture;

	public	LolCameraController	_cameraController;
	public GameObject dragObject;
	
	bool _enable = true;
	public bool Enable
	{
		set{_enable = value;}
	}
	
	void Start ()
	{
		
	}

	void Update ()
	{
		
	}

	public void SetCameraController(LolCameraController lc)
	{
		_cameraController = lc;
	}

	private void OnPinch(PinchGesture gesture)
	{
		if (!_enable) {
			return;
		}
		float zoom = gesture.Delta;
		if(_cameraController == null)
		{
			// Only when no controller is assigned does it look up the object named Main Camera.
			// The component it finds is stored in the field for later pinches.
			if(GameObject.Find("Main Camera"))
				_cameraController = GameObject.Find("Main Camera").GetComponent<LolCameraController> ();
		}

		if(_cameraController)
		{
			_cameraController.SetZoom(zoom);
		}
	}

	public void Drag(GameObject obj,Vector2 move){

	}
}
