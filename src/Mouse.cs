/*
 * Holds a mouse unit reference, its meshes and flags for transformed and found; it only stores
 * these values and has no logic.
 */
using UnityEngine;

public class Mouse : MonoBehaviour {

	public PlayerUnit mouse;
	public Transform[] allMesh;
	Transform curChangeT;
	
	bool _is_mouse_change;
	bool _is_mouse_found;

	public bool IsMouseChange
	{
		get
		{
			return _is_mouse_change;
		}
		set
		{
			_is_mouse_change = value;
		}
	}
	public bool IsMouseFound
	{
		get
		{
			return _is_mouse_found;
		}
		set
		{
			_is_mouse_found = value;
		}
	}

}
