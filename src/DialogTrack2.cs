/*
 * Places the child Dialog by anchored position taken from the main camera's screen coordinates,
 * and sizes Dialog/Bg from the name's length.
 */
using UnityEngine;

public class DialogTrack2 : MonoBehaviour {
	private Transform obj;
	public void SetDialogObj(Transform m,string name)
	{
		obj = m;
		SetBGWidth (name.Length);
	}
	void Update () 
	{
		if(obj != null)
		{
			Vector3 pos = Camera.main.WorldToScreenPoint(obj.position);
			// Screen y is shifted down by the screen height and then up by 20. Example: y 700 on a
			// 720-high screen gives anchored y 0.
			transform.FindChild ("Dialog").GetComponent<RectTransform> ().anchoredPosition = new Vector2(pos.x,pos.y - Screen.height + 20);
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
			int width = num * 30 + 120;
			gameObject.transform.FindChild ("Dialog/Bg").GetComponent<RectTransform> ().sizeDelta = new Vector2 (width,125);
		}
	}
}
