/*
 * Makes a UI element bob above its starting height until it is clicked or ten seconds pass, then
 * hides it and notifies parents through SendMessageUpwards. Update pushes it up by a speed that
 * shrinks every frame, so it rises, turns and falls back. Reaching the start height resets the
 * speed. A click stops the bobbing and plays a one-second tween instead.
 */
using UnityEngine;
using DG.Tweening;
using Foundation;

public class KnowledgeHouseRandomAwardEffect : MonoBehaviour {

	RectTransform _rect;
	int _originalPosY;
	int _direct;
	float _startTime;
	bool _isClickGet;

	public float speedDefault = 2f;
	public float speedCur = 2f;
	public float decel = 0.05f;

	void OnEnable(){
		_startTime = Time.time;
		_isClickGet = false;
	}

	void OnDisable(){
		if(_rect){
			_rect.anchoredPosition = new Vector2(_rect.anchoredPosition.x, _originalPosY);
		}
	}

	void Start () {
		_rect = GetComponent<RectTransform>();
		// Stored as an int, so a fractional start height is truncated; OnDisable restores this
		// value.
		_originalPosY = (int)_rect.anchoredPosition.y;
	}
	
	void Update () {
		if(_isClickGet){
			return;
		}
		if(Time.time - _startTime > 10){
			gameObject.SetActive(false);
			SendMessageUpwards("RandomAwardDisableHandler", SendMessageOptions.DontRequireReceiver);
			return;
		}

		// With speedDefault 2 and decel 0.05 the element rises about 39 units over 40 frames, then
		// falls until it reaches this height and starts again.
		if(_rect.anchoredPosition.y <= _originalPosY){
			speedCur = speedDefault;
		}

		_direct = 1;
		speedCur -= decel;
		_rect.anchoredPosition += new Vector2(0, _direct*speedCur);
	}

	public void BtnClickHandler(){
		if(_isClickGet){
			return;
		}
		SendMessageUpwards("RandomAwardBtnClickHandler");
		_isClickGet = true;
		Vector2 targetPos = new Vector2(_rect.anchoredPosition.x, _rect.anchoredPosition.y + 30);
		_rect.DOAnchorPos(targetPos, 1f).OnComplete(MoveCompleteHandler);
	}



	void MoveCompleteHandler(){
		gameObject.SetActive(false);
		SendMessageUpwards("RandomAwardDisableHandler", SendMessageOptions.DontRequireReceiver);
	}


}
