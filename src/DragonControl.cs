using UnityEngine;

/// <summary>
/// Incident control with no behaviour of its own beyond the base class.
/// </summary>
public class DragonControl : IncidentControlBase
{

	// Use this for initialization
	void Start ()
    {
	
	}
	
	// Update is called once per frame
	void Update ()
    {
	
	}

}
