/*
 * Builds the help screen. Each tab toggle sets HelpManager's view index and rebuilds a list where
 * every title cell is followed by a hidden content cell named with the entry id. A title click
 * goes through HelpManager to openContent. That call opens the entry's content, closes it if it is
 * already open, or switches to another entry. Start registers the screen with HelpManager and
 * OnDestroy clears that reference.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
public class HelpUI : MonoBehaviour {

	public Toggle _recomendToggle;
	public Toggle _playToggle;

	public Transform _contentView;

	Transform _cellConment;
	Text _cellConmentText;

	Transform _cellTitlePrefab;

	List<Transform>  _cellConmentList = new List<Transform>();

	rallavio.STATIC_HELP_INFO _clickTitle;

	bool _isOpen;

	void Start()
	{
		HelpManager.Instance._helpUI = this;
		_cellTitlePrefab = AssetLoader.Instance.purePrefab ("Prefabs/ModulePrefabs/Help/helpCellUI").transform;
		_cellConment = AssetLoader.Instance.purePrefab ("Prefabs/ModulePrefabs/Help/helpContent").transform;
		HelpManager.Instance._indexContentView = 0;
		updateContentView ();
	}

	public void onClickRecomend()
	{
		// Toggles fire when switched off as well; only the toggle turning on rebuilds the view.
		if(!_recomendToggle.isOn)
		{
			return;
		}
		HelpManager.Instance._indexContentView = 0;
		// The new content cells all start hidden, so the open flag is reset to match and the next
		// title click opens.
		_isOpen = false;
		updateContentView ();
	}

	public void onClickPlay()
	{
		if(!_playToggle.isOn)
		{
			return;
		}
		HelpManager.Instance._indexContentView = 1;
		_isOpen = false;

		updateContentView ();
	}

	public void updateContentView()
	{
		_cellTitlePrefab.gameObject.SetActive (true);
		_cellConment.gameObject.SetActive (true);
		_cellConmentList.Clear ();
		for(int i=0;i<_contentView.transform.childCount;i++)
		{
			Destroy(_contentView.transform.GetChild(i).gameObject);
		}
		List<rallavio.STATIC_HELP_INFO> items = HelpManager.Instance.getShowList ();
		for(int i=0;i<items.Count;i++)
		{
			Transform cell = GameObject.Instantiate<Transform>(_cellTitlePrefab);
			cell.SetParent(_contentView, false);
			cell.GetComponent<HelpCellUI>().setData(items[i]);

			Transform tempContment = GameObject.Instantiate<Transform>(_cellConment);
			tempContment.SetParent(_contentView, false);
			tempContment.gameObject.SetActive(false);
			// The id is kept in the name so updateCellContent can match it later through
			// int.Parse.
			tempContment.name = items[i].id.ToString();
			tempContment.GetComponent<HelpCellContent>().setData(items[i]);
			_cellConmentList.Add(tempContment);
		}
		_cellTitlePrefab.gameObject.SetActive (false);
	}

	void OnDestroy()
	{
		HelpManager.Instance._helpUI = null;
	}

	public void openContent(rallavio.STATIC_HELP_INFO data)
	{
		// Example: with id 3 open, clicking 3 again closes it, while clicking 5 opens 5 instead.
		if(_isOpen)//开了界面
		{
			if(_clickTitle.id==data.id){
				_isOpen = false;
			}else{
				_isOpen = true;//开下一个
			}
		}else
		{
			_isOpen = true;
		}
		_clickTitle = data;
		updateCellContent();
	}

	void updateCellContent()
	{
		// Every content cell is hidden first; only cells whose name matches the clicked id are
		// shown again.
		for(int i=0;i<_cellConmentList.Count;i++)
		{
			_cellConmentList[i].gameObject.SetActive(false);
		}

		if(_isOpen)
		{
			for(int i=0;i<_cellConmentList.Count;i++)
			{
				if(int.Parse(_cellConmentList[i].name) == _clickTitle.id)
				{
					_cellConmentList[i].gameObject.SetActive(true);
				}
			}
		}
	}

	public void close()
	{
		AudioManager.Instance.playMusicByID (34);
		UIManager.Instance.pop ();
	}
}
