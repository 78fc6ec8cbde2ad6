/*
 * Shows a tip panel beside this object after a press. OnMouseDown or OnPressDown sets isPress, and
 * Update then counts frames. Once the count reaches delay, Update calls showTips and clears the
 * press. showTips loads the panel under the main UI, sets its anchors and size through
 * setPosition, and moves it to the right of this object.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class ToolTips : MonoBehaviour
{

	private float m_Time = 0f;
	private bool  isPress = false;
	private GameObject target  = null;

	private bool isUp = true;
	private float delay = 3f;

	public float width = 288f;
	public float height = 340f;

	void Start()
	{
	}

	void OnDrag(Vector2  delta)
	{
		MyDebug.Log ("ondrag");
	}

	void showTips()
	{
		// Every call destroys any earlier panel, then instantiates a new one into target.
		if (target) {
			Destroy (target);
		}
		target = AssetLoader.Instance.loadPrefab("Prefabs/ModulePrefabs/ShopModule/leftPanel",GlobalVar.mainUI);
		target = setPosition (target);


		// The offset is the panel width plus half this object's x scale, e.g. width 288 and scale
		// 1 give 288.5.
		float distance = target.GetComponent<RectTransform> ().rect.width + gameObject.transform.localScale.x / 2;

		Vector3 mpos = gameObject.transform.localPosition;
		RectTransform rtf = target.GetComponent<RectTransform> ();
		Debug.Log ("target" + target.transform.localPosition);
		Debug.Log ("mpos" + mpos);
		Debug.Log ("distance" + Vector3.Distance (mpos, rtf.localPosition));

		Vector3 pos = new Vector3 (mpos.x + distance, mpos.y, mpos.z );

		target.transform.localPosition=new Vector3(mpos.x+distance,mpos.y,mpos.z);

	}

	GameObject setPosition(GameObject obj)
	{
		GameObject tmp = obj;
		RectTransform rt = obj.GetComponent<RectTransform> ();
		Debug.Log ("width" + rt.localPosition);
		rt.anchorMin = new Vector2 (0f, 1);
		rt.anchorMax = new Vector2 (0f, 1);

		rt.pivot = new Vector2 (0.5f, 0.5f);


		// Both anchors share one point, so sizeDelta is the full size, 288 by 340 by default.
		rt.sizeDelta = new Vector2 (width,height);

		rt.localPosition = Vector3.zero;
		return tmp;
	}

	void OnPressUp()
	{
		MyDebug.Log ("onUp");
		isPress = false;
	}

	void onPress(bool press)
	{
		MyDebug.Log ("onpress" + press.ToString ());
		if (press) {
			showTips ();
		}
	}

	void OnMouseDown()
	{
		MyDebug.Log ("OnMouseDown");
		isPress = true;
	}


	void OnMouseUp()
	{
		MyDebug.Log ("OnMouseup");
		isUp = true;
	}

	void OnPressDown(bool pressed)
	{
		MyDebug.Log ("asdf");
		isPress = true;
	}
	


	void Update () 
	{
		

		if (isPress)
		{
			MyDebug.Log ("update" + m_Time.ToString ());  
			// m_Time grows by one per Update call, so with delay 3 the panel appears on the third
			// frame of the press.
			m_Time++;  
			if (m_Time >= delay) {
				showTips ();
				m_Time = 0;
				isPress = false;
			}
		} else if(isUp)  
		{  
			isUp = false;  
		}  
	}

	void onDestroy()
	{
		if (target) {
			Destroy (target);
		}
		target = null;
	}
}
