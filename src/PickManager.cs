/*
 * Turns a left click or touch-down in the main city into OBJECT_PICKED on the clicked object,
 * found by raycast. CanPick follows the enter and leave main city events.
 */
using UnityEngine;

using ValnoZa;

public class PickManager : MonoBehaviour 
{
	private static PickManager _instance;
	public static PickManager Instance
	{
		get { return _instance; }
	}
	void Awake () 
	{
		_instance = this;
		DontDestroyOnLoad(gameObject);
	}
	
	// Use this for initialization
	void Start () {
		EventMgr.Instance.AddListener(SceneEvent.ENTER_MAINCITY, this, OnEnterMainCity);
		EventMgr.Instance.AddListener(SceneEvent.LEAVE_MAINCITY, this, OnLeaveMainCity);
	}

	public bool CanPick = false;

	public void OnEnterMainCity(IEvent evt)
	{
		CanPick = true;
	}

	public void OnLeaveMainCity(IEvent evt)
	{
		CanPick = false;
	}

	void Update()
	{
		if (!(Input.GetMouseButtonDown(0)))
			return;
		if(!CanPick)
			return;
		Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		// The mask 1 << 19 makes the raycast hit only layer 19.
		int npcLayer = 1 << 19;
		RaycastHit hit;
		if(Physics.Raycast(ray, out hit, Mathf.Infinity, npcLayer))
		{
			// The hit collider must sit on a child of the object, since its parent holds the
			// DmObject; a collider without a parent throws here.
			GameObject father = hit.collider.transform.parent.gameObject;
			DmObject obj = father.GetComponent<DmObject>();
			if(obj)
			{
				obj.TriggerEvent(new GameEvent(ActorEvent.OBJECT_PICKED, this));
			}
		}
	}
}
