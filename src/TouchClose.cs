/*
 * On release of the primary mouse button or touch, hides this GameObject if the EventSystem's
 * selected object is named "Button". Start needs a scene object named "EventSystem".
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class TouchClose : MonoBehaviour {

    private EventSystem _eventSystem;
	void Start () {
        _eventSystem = GameObject.Find("EventSystem").GetComponent<EventSystem>();
	}
	
	// Update is called once per frame
	void Update () {
        if (Input.GetMouseButtonUp(0))
        {
            // Only the object's name is checked, so any selected object named "Button" triggers
            // the hide.
            if (_eventSystem.currentSelectedGameObject != null && _eventSystem.currentSelectedGameObject.name == "Button")
            {
                gameObject.SetActive(false);
            }
        }
	}
}
