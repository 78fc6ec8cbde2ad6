/*
 * Floating 2D text that holds still for stayTime seconds, then drifts up and fades over duration
 * seconds, and destroys itself once it is nearly transparent.
 */
using UnityEngine;
using UnityEngine.UI;

public class MoveText2D : MonoBehaviour {

    private Vector2 newPos = new Vector2(0f, 100f);
	private RectTransform textRect;
	private Text text;
    private Color newColor;

	private float stayTime = 0.5f;
    private float duration = 2f; //text消失的时间

	private float time = 0;
	private bool init = false;
	
	void Update () {
		if(init){
			time += Time.deltaTime;
			if(time > stayTime){
				MoveText();
				FadingText();
			}
			if(text.color.a < 0.005f){
				Destroy(this.gameObject);
			}
		}
	}
	
	private void MoveText(){
		textRect.anchoredPosition = Vector2.MoveTowards(textRect.anchoredPosition, newPos, 0.7f);
	}

	private void FadingText(){
		// Alpha falls linearly from 1 once the hold ends. With stayTime 1 and duration 2, alpha is
		// 0.5 at time 2 and 0 at time 3.
		float alpha = Mathf.Lerp(1.0f, 0.0f, (time-stayTime)/duration);
		newColor.a = alpha;
		text.color = newColor;
	}
	
	public void Init(Vector2 pos, string t, Color c, float t1){
        textRect = GetComponent<RectTransform>();
        text = GetComponent<Text>();

        UIDepth depth = textRect.gameObject.AddComponent<UIDepth>();
        depth.order = 1000;
        depth.isUI = true;

        textRect.anchoredPosition = pos;
        // The target keeps the start height plus 100 but uses x 0, and MoveText steps toward it by
        // 0.7 units per frame.
        newPos = new Vector2(0f, pos.y + 100f);
		textRect.localScale = Vector3.one;
		text.text = t;
		text.color = c;
		this.stayTime = t1;
        newColor = text.color;
		init = true;
	}
}
