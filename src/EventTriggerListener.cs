/*
 * Unity UI component that forwards EventTrigger pointer and selection callbacks to optional
 * delegates. Each delegate receives only this component's GameObject, not the event data.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class EventTriggerListener : EventTrigger
{
	public delegate void VoidDelegate(GameObject go);

	public VoidDelegate onClick;
	public VoidDelegate onDown;
	public VoidDelegate onEnter;
	public VoidDelegate onExit;
	public VoidDelegate onUp;
	public VoidDelegate onSelect;
	public VoidDelegate onUpdateSelect;

	public VoidDelegate onChange;


	/// <summary>
	/// Returns the listener already on the object or adds one, so repeated calls for the same
	/// object share a single component and its delegates.
	/// </summary>
	static public EventTriggerListener Get (GameObject go)
	{
		EventTriggerListener listener = go.GetComponent<EventTriggerListener>();
		if (listener == null) listener = go.AddComponent<EventTriggerListener>();
		return listener;
	}
	
	/// <summary>
	/// Raises the pointer click event.
	/// </summary>
	/// <param name="eventData">Event data.</param>
	public override void OnPointerClick (PointerEventData eventData)
	{
		// Unassigned delegates are skipped, so an event with no handler does nothing, and a
		// multicast delegate calls every handler added to it.
		if (onClick != null) onClick(gameObject);
	}
	
	public override void OnPointerDown (PointerEventData eventData) 
	{
		if (onDown != null) onDown(gameObject);
	}
	
	public override void OnPointerEnter (PointerEventData eventData)
	{
		if (onEnter != null) onEnter(gameObject);
	}
	
	public override void OnPointerExit (PointerEventData eventData)
	{
		if (onExit != null) onExit(gameObject);
	}
	
	public override void OnPointerUp (PointerEventData eventData)
	{
		if (onUp != null) onUp(gameObject);
	}
	
	public override void OnSelect (BaseEventData eventData)
	{
		if (onSelect != null) onSelect(gameObject);
	}
	
	public override void OnUpdateSelected (BaseEventData eventData) 
	{
		if (onUpdateSelect != null) onUpdateSelect(gameObject);
	}
}
