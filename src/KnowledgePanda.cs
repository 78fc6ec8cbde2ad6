/*
 * Plays a random animator trigger when the player clicks this object's collider. The click is
 * raycast through the UI camera on layer 5, Unity's built-in UI layer.
 */
using UnityEngine;

public class KnowledgePanda : MonoBehaviour
{

	private Camera UIcamera;
	private Animator ani;

	// Use this for initialization
	void Awake ()
	{
		UIcamera = GameObject.Find ("Canvas_GO/UICamera").GetComponent<Camera> ();
		ani = GetComponent<Animator> ();
	}
	
	// Update is called once per frame
	void Update ()
	{
		if (Input.GetMouseButtonDown (0) && UIcamera) {
			Ray ray = UIcamera.ScreenPointToRay (Input.mousePosition);
			RaycastHit hit;
			if (Physics.Raycast (ray, out hit, float.PositiveInfinity, 1 << 5)) {
				if (hit.collider == GetComponent<Collider> ()) {
					// Range with int arguments excludes the maximum, so type is 1 to 4 and always
					// matches a case.
					PlayNpcAnim (UnityEngine.Random.Range (1, 5));
				}
			}
		}
	}

	private void PlayNpcAnim (int type)
	{
		if (!ani)
			return;
		string trigger = string.Empty;
		switch (type) {
		case 1:
			trigger = "wave";
			break;
		case 2:
			trigger = "shake";
			break;
		case 3:
			trigger = "cheer";
			break;
		case 4:
			trigger = "jump";
			break;
		}
		ani.SetTrigger (trigger);
	}
}
