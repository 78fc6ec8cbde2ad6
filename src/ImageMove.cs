/*
 * Loops a UI element from its starting anchored position to endPos at moveSpeed/2 per frame,
 * unscaled by time, then restarts from startPos; with moveSpeed 4 it moves 2 units a frame.
 */
using UnityEngine;

public class ImageMove : MonoBehaviour {  
    public Vector2 startPos;
    public Vector2 endPos;
    public float moveSpeed;

    RectTransform rect;
    Vector2 pos;

	// Use this for initialization
	void Start () {
        rect = this.GetComponent<RectTransform>();
        pos = rect.anchoredPosition; 
	}

    void Update()
    {
        if (pos != endPos)
        {
            pos = Vector2.MoveTowards(pos, endPos, moveSpeed/2);
            rect.anchoredPosition = pos;
        }
        else
        {
            pos = startPos;
            rect.anchoredPosition = pos;
        }
    }
}
