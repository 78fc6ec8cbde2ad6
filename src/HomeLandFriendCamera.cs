/*
 * Camera for visiting a friend's home. Dragging with the left button moves it against the pointer,
 * at half the pixel distance, within fixed world limits. The scroll wheel moves it along its
 * facing. On Start, if the novice guide is at point 7080, it advances the guide to 7090.
 */
using UnityEngine;
 
public class HomeLandFriendCamera : MonoBehaviour {
	
	Vector3  PreMouseMPos;
	Vector3  PreMouseLPos;
	float wheelSpeed = 20f;
	float distance ;
  
	void Start () 
	{
		if (NoviceGuideManager.Instance.getCurrentPoint () == 7080) {
			NoviceGuideManager.Instance.guideByPoint (7090);
		}
	}
	
	// Update is called once per frame
	void Update () 
	{
		if( Input.GetMouseButton(0))// 如果按下左键并移动相机 
		{
			// Zero x marks no drag in progress, so the first held frame only stores the pointer.
			if(PreMouseMPos.x<=0)
			{
				PreMouseMPos = new Vector3(Input.mousePosition.x,Input.mousePosition.y,0);
			}
			else
			{
				Vector3  newPos = new Vector3(Input.mousePosition.x,Input.mousePosition.y,0);
				Vector3 offset = newPos - PreMouseMPos;
				// Negation makes the scene follow the finger: dragging 20 pixels right moves the
				// camera 10 units left.
				offset = -offset * 0.5f;

				Vector3 newposition = transform.position + offset;
				// Out of range, the camera is pinned just inside the limit. The translate is
				// applied only when every limit is respected.
				if(newposition.x<=-150f){
					transform.position = new Vector3 (-149.9f,transform.position.y,transform.position.z);
				}
				else if(newposition.x>=150f){
					transform.position = new Vector3 (149.9f,transform.position.y,transform.position.z);
				}
				else if(newposition.y<=17f){
					transform.position = new Vector3 (transform.position.x,18f,transform.position.z);
				}
				else if(newposition.y>=111f){
					transform.position = new Vector3 (transform.position.x,110.99f,transform.position.z);
				}
				else if(newposition.z>=220f){
					transform.position = new Vector3 (transform.position.x,transform.position.y,219.99f);
				}
				else if(newposition.z<=16f){
					transform.position = new Vector3 (transform.position.x,transform.position.y,16.01f);
				}else{
					transform.Translate (offset);
				}
				PreMouseMPos = newPos;
			}
			
		}
		if(Input.GetMouseButtonUp(0)) // 当扬起左键， 记录下屏幕位置
		{
			PreMouseMPos = new Vector3(0,0,0);
		}
		
		// 设置物体左右移动   相机可以往前拉 和 往后移动
		
		distance =0f;
		distance = Input.GetAxis("Mouse ScrollWheel") * wheelSpeed;
		// The wheel axis times 20 moves the camera along its forward direction. This step is not
		// clamped by the limits above.
		transform.position = transform.position + transform.rotation * new Vector3(0, 0, distance);
	}
}
