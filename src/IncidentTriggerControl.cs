/*
 * Routes the hero's contact and clicks to the incident. Entering or leaving this collider arms
 * clicks and sends EnterTriggerHandler or ExitTriggerHandler up the hierarchy. A left click that
 * hits this collider sends EnterOnClickHandler, or EnterTalkTriggerHandler once the incident is
 * triggered. Enterable triggers also switch the skill UI and register themselves as the hero's
 * current clickable object.
 */
using UnityEngine;
using UnityEngine.EventSystems;
public class IncidentTriggerControl : MonoBehaviour
{
    public IncidentData incidentData;
    public EventSystem eventSystem;
    public bool isCouldEnter = false;
    public bool isRandomItem = false;
    private bool _isCanTrigger;
    private Collider _enterCollider;
	// Use this for initialization
	void Start ()
	{
	    var eventSystemGo = GameObject.Find("/Canvas_GO/EventSystem");
        if (eventSystemGo != null)
        {
            eventSystem = eventSystemGo.GetComponent<EventSystem>();
        }
	}
	
	// Update is called once per frame
    void Update()
    {
        if (Input.GetMouseButtonDown(0))
        {
            // Clicks count only while the hero is inside this trigger.
            if (!_isCanTrigger)
            {
                return;
            }
            if (eventSystem != null)
            {
                // A selected UI element takes the click instead.
                if (eventSystem.currentSelectedGameObject != null)
                {
                    return;
                }
            }
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            RaycastHit hit;
            // The raycast hits only layer 24, and the hit must be this object's own collider, so
            // clicks on other objects on that layer are ignored.
            if (Physics.Raycast(ray, out hit, Mathf.Infinity, 1 << 24) && hit.collider == GetComponent<Collider>())
            {
                if (incidentData.IsTriggered)
                {
                    SendMessageUpwards("EnterTalkTriggerHandler", SendMessageOptions.DontRequireReceiver);
                }
                else
                {
                    SendMessageUpwards("EnterOnClickHandler", SendMessageOptions.DontRequireReceiver);
                }

            }
        }
    }

    void OnTriggerEnter(Collider collider)
    {
        if (!IsSelf(collider))
        {
            return;
        }
        // Enterable triggers register the clickable object even when already triggered, so the
        // skill UI switch happens before the triggered check, and the exit finds the collider.
        _enterCollider = collider;
        if (isCouldEnter)
        {
            GameCarbonManager.Instance._skillUI.ThreeStepOrFourStep(true);
            collider.GetComponent<MoveController>().currentCouldClickObj = gameObject;
        }
        if (incidentData.IsTriggered)
        {
            return;
        }
        _isCanTrigger = true;
        SendMessageUpwards("EnterTriggerHandler", SendMessageOptions.DontRequireReceiver);
    }

    void OnTriggerExit(Collider collider)
    {
        if (!IsSelf(collider))
        {
            return;
        }

        if (_enterCollider != null && isCouldEnter)
        {
            // Undoes the registration only when the hero's current clickable object is still this
            // one, so another incident entered meanwhile keeps its state.
            if (_enterCollider.GetComponent<MoveController>().currentCouldClickObj != null) { 
                if (_enterCollider.GetComponent<MoveController>().currentCouldClickObj == this.gameObject)
                {
                    GameCarbonManager.Instance._skillUI.ThreeStepOrFourStep(false);
                    _enterCollider.GetComponent<MoveController>().currentCouldClickObj = null;
                }
            }
        }
        // For a triggered incident the exit message is skipped, and _enterCollider and
        // _isCanTrigger are left as they were.
        if (incidentData.IsTriggered)
        {
            return;
        }
        _enterCollider = null;
        _isCanTrigger = false;
        SendMessageUpwards("ExitTriggerHandler", SendMessageOptions.DontRequireReceiver);
    }

    private bool IsSelf(Collider collider)
    {
        // Only an object named HeroPlayer counts as the hero.
        return collider.gameObject.name == "HeroPlayer";
    }
}
