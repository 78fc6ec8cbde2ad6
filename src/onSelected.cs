/*
 * Every frame, FocusSelectedIcon is shown when FocusSelectedItem's stored selection has this
 * object's name, and hidden when the selection is a different object.
 */
using UnityEngine;

public class onSelected : MonoBehaviour {

	public GameObject eventSys;
	public GameObject FocusSelectedIcon;
	FocusSelectedItem fsi;

	// Use this for initialization
	void Start () {
		fsi = eventSys.GetComponent<FocusSelectedItem> ();
	}
	
	void Update () {
		if (fsi.selectedItem == null) {
			return;
		}
		Debug.Log (fsi.selectedItem.name);
		if (fsi.selectedItem.name == this.name) {
			Debug.Log(fsi.selectedItem);
			Debug.Log(this);
			FocusSelectedIcon.SetActive(true);
		}
		if (fsi.selectedItem != this.gameObject) {
			FocusSelectedIcon.SetActive(false);
		}

	}
}
