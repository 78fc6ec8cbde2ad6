/*
 * Pans a home-land camera over the ground while the left button is dragged, and moves it along its
 * facing with the scroll wheel. In home-land mode, input is ignored while HomeLandEdit on the
 * "Plane" object has an object being edited, or while the pointer is over a UI graphic. A bool
 * custom event, subscribed in Awake and removed in OnDestroy, sets _isCan to turn the camera on or
 * off.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using System.Collections.Generic;

public class HomeLandCamera : MonoBehaviour {

	Vector3  PreMouseMPos;
	Vector3  PreMouseLPos;
	float wheelSpeed = 20f;
	float distance ;
	HomeLandEdit homelandedit;
	public bool isHomeLand ;

	public EventSystem mEventSystem;
	public UnityEngine.UI.GraphicRaycaster mGraphicRaycaster;

	public bool _isCan = true;//camera
	void Start () 
	{
		if(isHomeLand)
			homelandedit = GameObject.Find("Plane").GetComponent<HomeLandEdit>();

	}

	/// <summary>
	/// Builds a pointer event at the current mouse position and returns true if the raycaster
	/// reports any graphic under it.
	/// </summary>
	public bool CheckGuiRaycastObjects() {  
		PointerEventData eventData = new PointerEventData(mEventSystem);  
		eventData.pressPosition = Input.mousePosition;  
		eventData.position = Input.mousePosition;  
		
		List<RaycastResult> list = new List<RaycastResult>();  
		mGraphicRaycaster.Raycast(eventData, list);  
		
		return list.Count > 0;  
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(isHomeLand)
		{
			if (homelandedit.currentEdit!=null) 
			{
				return;
			}
			
			if (CheckGuiRaycastObjects()) 
			{
				return;
			}
		}

		if(!_isCan)
			return;

		if( Input.GetMouseButton(0))// 如果按下左键并移动相机
		{
			// An x of 0 or less means no drag is in progress. Button-up resets the value to zero,
			// so the first held frame only records the position.
			if(PreMouseMPos.x<=0)
			{
				PreMouseMPos = new Vector3(Input.mousePosition.x,Input.mousePosition.y,Input.mousePosition.z);
			}
			else
			{
				Vector3  newPos = new Vector3(Input.mousePosition.x,Input.mousePosition.y,Input.mousePosition.z);
				Vector3 offset = newPos - PreMouseMPos;
				offset *=0.1f;
				// Screen vertical movement becomes depth and screen y is dropped. A 50-pixel drag
				// to the right gives an offset of 5 in x.
				offset.z = offset.y;
				offset.y = 0;
				Vector3 newposition = transform.position + offset;
				// Past a bound the camera is pinned just inside it. The translate is applied only
				// when every bound is respected.
				if(newposition.x<=-46f){
					transform.position = new Vector3 (-45.9f,transform.position.y,transform.position.z);
				}
				else if(newposition.x>=48f){
					transform.position = new Vector3 (47.9f,transform.position.y,transform.position.z);
				}
				else if(newposition.y<=40f){
					transform.position = new Vector3 (transform.position.x,40.1f,transform.position.z);
				}
				else if(newposition.z>=305f){
					transform.position = new Vector3 (transform.position.x,transform.position.y,304.99f);
				}
				else if(newposition.z<=121f){
					transform.position = new Vector3 (transform.position.x,transform.position.y,121.01f);
				}else{
					// Translate works in the camera's local axes by default, while the bound test
					// above uses world position plus offset.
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
		// The wheel axis times 20 moves the camera along its own forward direction every frame,
		// including frames with no drag.
		distance = Input.GetAxis("Mouse ScrollWheel") * wheelSpeed;
			transform.position = transform.position + transform.rotation * new Vector3(0, 0, distance);
		

		
		
	}

	void Awake()
	{
		CustomEventHandler<bool>.customEvent += GuideSet;
	}
	void OnDestroy()
	{
		CustomEventHandler<bool>.customEvent -= GuideSet;
	}
	//set can
	void GuideSet(bool value)
	{
		_isCan = value;
	}
}
