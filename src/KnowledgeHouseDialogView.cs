/*
 * Runs a two-line ticker of random dialog lines. dialogTxt shows the current line and dialogTxt2
 * waits 34 units below it with the next one. After 3 seconds a new line is picked and both texts
 * move up 1 unit per frame. When the lower one reaches y 0, ShowDialog copies it up and snaps both
 * texts back.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using rallavio;
using torvatra;

public class KnowledgeHouseDialogView : MonoBehaviour
{
	public Text dialogTxt;
	public Text dialogTxt2;
	public RectTransform dialogTxtRect;
	public RectTransform dialogTxt2Rect;
	
	private List<KNOWLEDGE_HOUSE_DIALOG> _dialogList;
	private float _showTime;
	private List<int> _recordIndexList = new List<int>();
	private int showDialogTag;
	
	private Vector2 _moveStep = new Vector2(0f, 1f);
	
	private void Start()
	{
		if (_dialogList == null)
		{
			_dialogList = DataManager.Instance.ReadOneDataConfig<KNOWLEDGE_HOUSE_DIALOG_ARRAY>("rallavio_knowledge_house_dialog").items;
		}
		dialogTxt2.text = GetOneDialog();
		ShowDialog();
	}
	
	private void Update()
	{
		// Tag 1 waits out the 3-second display and tag 2 scrolls. The tag is 0 only before Start.
		if (showDialogTag == 1)
		{
			if (Time.time - _showTime > 3f)
			{
				dialogTxt2.text = GetOneDialog();
				showDialogTag = 2;
			}
		}
		else if (showDialogTag == 2)
		{
			dialogTxtRect.anchoredPosition += _moveStep;
			dialogTxt2Rect.anchoredPosition += _moveStep;
			if (dialogTxt2Rect.anchoredPosition.y >= 0f)
			{
				ShowDialog();
			}
		}
	}
	
	private void ShowDialog()
	{
		dialogTxtRect.anchoredPosition = new Vector2(0, 0);
		dialogTxt2Rect.anchoredPosition = new Vector2(0, -34);
		
		dialogTxt.text = dialogTxt2.text;
		_showTime = Time.time;
		showDialogTag = 1;
	}
	
	private string GetOneDialog()
	{
		// Fewer than two dialogs yield an empty line.
		if (_dialogList == null || _dialogList.Count < 2) return string.Empty;
		
		int count = _dialogList.Count;
		int index = Random.Range(0, count);
		int trys = 0;
		// Avoids indices already shown. Once every index has been used, each pick repeats until
		// more than 100 retries clear the history and let a new pick through.
		while (_recordIndexList.Contains(index))
		{
			if (trys > 100)
			{
				_recordIndexList = new List<int>();
			}
			index = Random.Range(0, count);
			trys++;
		}
		
		_recordIndexList.Add(index);
		return _dialogList[index].dialog;
	}
}
