/*
 * One row of the knowledge list. InitView stores the row index, data and click callback, and fills
 * the title, name and remaining-gold tip. RefreshSome, also run on every enable once data exists,
 * shows the unread marker for unread entries, syncs the store icons and hides the award button.
 * Clicks go to the callback, to the manager's award request, or to the manager's store toggle.
 */
using UnityEngine;
using UnityEngine.UI;
using torvatra;

public class KnowledgeHouseListViewCell : MonoBehaviour
{
	public CanvasRenderer promptIcon;
	public Text titleTxt;
	public Text nameTxt;
	public Text tipTxt;
	public Button storeBtn;
	public Image unStoreIcon;
	public Image enStoreIcon;
	public GameObject GetAwardBtn;
	
	private int _index;
	private KnowledgeHouseData _info;
	private KnowledgeHouseListView.CellClickCallBack _callBack;
	
	private void OnEnable()
	{
		RefreshSome();
	}
	
	public bool select
	{
		set
		{
		}
	}
	
	public void CellClickHandler()
	{
		if (_callBack != null)
		{
			_callBack(_index, _info);
		}
	}
	
	public void InitView(int index, KnowledgeHouseData info, KnowledgeHouseListView.CellClickCallBack callBack)
	{
		_index = index;
		_info = info;
		_callBack = callBack;
		
		titleTxt.text = _info.id.ToString();
		nameTxt.text = _info.info.name;
		tipTxt.text = "阅读还可获得" + _info.goldRest + "金币";
		RefreshSome();
	}
	
	private void RefreshSome()
	{
		// A cell enabled before InitView has no data and stays unchanged.
		if (_info == null) return;
		
		if (_info.isRead)
		{
			promptIcon.gameObject.SetActive(false);
		}
		else
		{
			promptIcon.gameObject.SetActive(true);
		}
		
		RefreshStoreStatus();
		
		GetAwardBtn.SetActive(false);
	}
	
	public void GetAwardBtnClickHandler()
	{
		KnowledgeHouseManager.Instance.SendGetAwardGold(_info.id, _info.goldCanGet);
	}

	private void RefreshStoreStatus()
	{
		// Pointing targetGraphic at the visible icon makes the button's transition tint the icon
		// that is actually shown.
		storeBtn.targetGraphic = _info.isStore ? enStoreIcon : unStoreIcon;
		enStoreIcon.gameObject.SetActive(_info.isStore);
		unStoreIcon.gameObject.SetActive(!_info.isStore);
	}
	
	public void StoreBtnClickHandler()
	{
		KnowledgeHouseManager.Instance.SetIsStore(_info);
		RefreshStoreStatus();
	}
}
