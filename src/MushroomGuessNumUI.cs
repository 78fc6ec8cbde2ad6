/*
 * Runs a short memory quiz. Two different numbers are shown for one second, then hidden while the
 * question asks for the smaller or the larger one, and the player has five seconds to pick a tile.
 * Update steps through _stage 0 (showing), 1 (answering) and 2 (half-second result display).
 * AnswerFinish reports the end through ansFinsCallBack.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;

public class MushroomGuessNumUI : MonoBehaviour {

	public delegate void AnswerFinishedCallBack ();

	public AnswerFinishedCallBack ansFinsCallBack;

	public List<MushroomGuessNumCell> cellList;
	public Text questionTxt;
	public Text tipTxt;
	
	public Text countDonwTxt;

	private int _correctIndex;

	private float _startTime;
	private int _stage;

	private float _answerTime;

	private bool _isFinishAdvance;

	private bool _isCorrect;

	public bool isCorrect{
		get { return _isCorrect; }
	}

	void Start(){
		AudioManager.Instance.playMusicByID(24);
		GenerateAnswer ();
		countDonwTxt.text = string.Empty;
	}

	// Update is called once per frame
	void Update () {
		if (_stage == 0) {
			if(Time.time - _startTime > 1){
				cellList[0].ShowOrHideTxt(false);
				cellList[1].ShowOrHideTxt(false);
				questionTxt.gameObject.SetActive(true);
				_stage = 1;
				_startTime = Time.time;
			}
		} else if (_stage == 1) {
			// A timeout reaches AnswerFinish with _isCorrect still false.
			if(Time.time - _startTime > 5){
				AnswerFinish();
			}
		} else if (_stage == 2) {
			if(Time.time - _startTime > 0.5){
				AnswerFinish();
			}
		}
	}

	public void SelectAnswer(int index)
	{
		if (_stage != 1) {
			return;
		}

		if (_correctIndex == index) {
			cellList[_correctIndex].ShowCorrectStatus();
			tipTxt.text = "你答对了耶！";
			_isCorrect = true;
		} else {
			cellList[_correctIndex].ShowCorrectStatus();
			cellList[index].ShowErrorStatus();
			tipTxt.text = "你答错了哦！";
			_isCorrect = false;
		}

		cellList[0].ShowOrHideTxt(true);
		cellList[1].ShowOrHideTxt(true);
		_stage = 2;
		_startTime = Time.time;

	}

	void GenerateAnswer(){
		// Int bounds exclude the maximum, so both values are 1 to 98, and the loop makes them
		// differ.
		int value1 = Random.Range(1, 99);
		int value2 = Random.Range(1, 99);
		while (value2 == value1) {
			value2 = Random.Range(1, 99);
		}

		cellList [0].RefreshView (value1.ToString ());
		cellList [1].RefreshView (value2.ToString ());

		int questionType = Random.Range(0,2); //0是小的优先,1是大的优先

		if (questionType == 0) {
			questionTxt.text = "点击数字小的";
			// Example: 30 and 72 with questionType 0 give index 0; with questionType 1, index 1.
			_correctIndex = value1 < value2 ? 0 : 1;
		} else {
			questionTxt.text = "点击数字大的";
			_correctIndex = value1 > value2 ? 0 : 1;
		}
				
		questionTxt.gameObject.SetActive(false);
		_stage = 0;
		_startTime = Time.time;
		tipTxt.text = string.Empty;
	}

	void AnswerFinish(){
		if (ansFinsCallBack != null) {
			ansFinsCallBack ();
		}

		// Cleared after one call because Update keeps calling AnswerFinish every frame once its
		// stage time has passed.
		ansFinsCallBack = null;
	}

}
