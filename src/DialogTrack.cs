/*
 * Keeps a UI dialog over a world Transform. It projects the Transform through the main camera to
 * the screen and back through GlobalVar.uiCamera. It sizes the Bg child from the name's length.
 */
using UnityEngine;

public class DialogTrack : MonoBehaviour {
	private Transform obj;
	public void SetDialogObj(Transform m,string name)
	{
		obj = m;
		SetBGWidth (name.Length);
	}
	void Update ()
	{
		if(obj != null && Camera.main != null)
		{
			Vector3 screenPos = Camera.main.WorldToScreenPoint(obj.position);
			Vector3 wordPos  = GlobalVar.uiCamera.ScreenToWorldPoint(screenPos);
			wordPos.z = 0.0f;
			transform.position = wordPos;
		}
	}

	void AnimatorStop()
	{
		gameObject.GetComponent<Animator>().speed = 0;
	}

	void SetBGWidth(int num)
	{
		if(num <= 17)
		{
			// Example: 5 characters give 5*30+120 = 270 wide. Names longer than 17 characters
			// leave the width unchanged.
			int width = num * 30 + 120;
			gameObject.transform.FindChild ("Bg").GetComponent<RectTransform> ().sizeDelta = new Vector2 (width,125);
		}
	}
}
