/*
 * Every frame, hides the first child of its parent's first child whenever that child is active.
 */
using UnityEngine;

public class ChangeObjFun : MonoBehaviour {

	void Update () {
		if(transform.parent.GetChild(0).GetChild(0).gameObject.activeSelf)
			transform.parent.GetChild(0).GetChild(0).gameObject.SetActive(false);
	}
}
