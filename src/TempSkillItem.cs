/*
 * Backs one test skill button: it stores its index, item id and name, and shows "使用中..." after the
 * name while marked as using. A click passes the stored index to the callback from InitData.
 */
using UnityEngine;
using UnityEngine.UI;

public class TempSkillItem : MonoBehaviour
{
	public Text nameTxt;
	private int _index;
	private int _itemId;
	private TempSkillItemControl.CellClickCallBack _callBack;
	private bool _isUsing = false;
	private string _nameStr;

	public int itemId
	{
		get { return _itemId; }
	}

	// Use this for initialization
	void Start()
	{
	}

	private void Update()
	{
	}

	public void InitData(int index, int itemId, string name, TempSkillItemControl.CellClickCallBack callBack)
	{
		this._index = index;
		this._itemId = itemId;
		this._callBack = callBack;
		this._nameStr = name;
		// Resets the label so a reused cell starts out not in use.
		SetIsUsing(false);
	}


	public bool isUsing
	{
		get { return this._isUsing; }
	}

	public void SetIsUsing(bool value)
	{
		this._isUsing = value;
		if (_isUsing)
		{
			nameTxt.text = _nameStr + "使用中...";
		}
		else
		{
			nameTxt.text = this._nameStr;
		}
	}

	public void BtnClickHandler()
	{
		if (_callBack != null)
		{
			_callBack(this._index);
		}
	}
}
