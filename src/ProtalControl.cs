using UnityEngine;
using ValnoZa;
using rallavio;

/// <summary>
/// Stores the scene manager lookup; clicking does nothing.
/// </summary>
public class ProtalControl : IncidentControlBase {

	private Scene2IncidentManager _manager;

	// Use this for initialization
	void Start () {
		_manager = GameObject.Find ("SceneIncidentManager").GetComponent<Scene2IncidentManager> ();
	}
	
	// Update is called once per frame
	void Update () {
	}

	public override void EnterOnClickHandler ()
	{

	}
}
