/*
 * Debug label that each frame shows Canvas_GO's rect size and scale together with the screen size.
 * The canvas is looked up by name until it is found, then cached.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 根据调整ui适应分辨率的适配方法，最终确定find("Canvas_GO")这个对象，获取他的localScale，和宽高
/// </summary>

public class ShowScreenWidthHeight : MonoBehaviour {

	private RectTransform _rect;
	public Text txt;

    public ShowScreenWidthHeight() 
    {
    }

	// Use this for initialization
	void Start () 
	{
	}
	
	// Update is called once per frame
	void Update () 
	{
		if (_rect == null) 
		{
			GameObject go = GameObject.Find("Canvas_GO");
			if (go != null)
			{
				_rect = go.GetComponent<RectTransform>();
			}
		}
		string str = "Canvas_GO:";
		if (_rect != null)
		{
			// Width and height are cast to int, which truncates: 1279.6 shows as 1279. Scale is
			// rounded to four decimals.
			str += (int)_rect.rect.width + "," + (int)_rect.rect.height + 
				"\nScale:" + (System.Math.Round(_rect.localScale.x, 4)).ToString() + "," + System.Math.Round(_rect.localScale.y, 4).ToString();
		}
		txt.text = str + "\nScreen:" + Screen.width + "," + Screen.height;
	}
}
