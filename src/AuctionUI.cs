/*
 * Runs the auction panel. A module index held by AuctionManager (0, 1, 2 or 3) decides which goods
 * list fills the scroll content and which cell prefab each row is cloned from. Start registers the
 * panel with AuctionManager, loads the cell prefabs and starts a once-per-second tick that
 * refreshes row timers while module 0 is shown. The category toggles and the my-goods, sell and
 * search buttons change the module or category. Each then either rebuilds the rows from cached
 * lists or sends a request without rebuilding. A runtime-data listener keeps the gold text current
 * and is detached in OnDestroy.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using torvatra;
using ValnoZa;

public class AuctionUI : MonoBehaviour
{
	/// <summary>
	/// Cell templates are loaded once in Start, and every row in the content is a clone of one of
	/// them.
	/// </summary>
	private Transform _cellPrefab;
	private Transform _cellNextPrefab;
	private Transform _cellPreviousPrefab;
	private Transform _cellSellPrefab;
	private Transform _cellOperatPrefab;

	public Transform _contentView;
	public Toggle _allToggle;
	public Toggle _decorateToggle;
	public Toggle _equipToggle;
	public Toggle _pieceToggle;
	public Toggle _otherToggle;
	public Text _goldText;
	public Text _searchNOText;

	public InputField _inputSearch;
	public Button _searchBtn;
	public Button _searchNoBtn;

	/// <summary>
	/// Holds the rows built for modules 0, 1 and 3, so repeatTime can update their timers. Sell
	/// rows in module 2 are not added, and the list is cleared on every rebuild.
	/// </summary>
	private List<AuctionCellUI> auctionCellUIList = new List<AuctionCellUI>();

	/// <summary>
	/// Template the next rebuild clones. It starts as the goods cell and is then chosen by
	/// updateCurrentView from the module index.
	/// </summary>
	private Transform _currentCellPrefab;

	public Text _myButtonText;
	public Text _myGoodBtnText;
	public Image img_myBuy;
	public Image img_mySell;
	public Image img_myGoods;
	public Image img_back;

	void Start()
	{
		// Opening always starts in module 0 at content view 0. From here until OnDestroy clears
		// it, AuctionManager refers to this panel.
		AuctionManager.Instance.setIndexMoudle(0);
		AuctionManager.Instance._auctionUI = this;
		AuctionManager.Instance._indexContentView = 0;

		// Paired with DetachListener in OnDestroy; any event on this id just rereads the gold
		// value.
		DmRuntimeData.Instance.AddListener(101, this, evenHandlerData);
		updateGold();

		_cellPrefab = AssetLoader.Instance.purePrefab("Prefabs/ModulePrefabs/AuctionModule/auctionCellUI").transform;
		_cellNextPrefab = AssetLoader.Instance.purePrefab("Prefabs/ModulePrefabs/AuctionModule/auctionCellNextUI").transform;
		_cellPreviousPrefab = AssetLoader.Instance.purePrefab("Prefabs/ModulePrefabs/AuctionModule/auctionCellPriviousUI").transform;
		_cellSellPrefab = AssetLoader.Instance.purePrefab("Prefabs/ModulePrefabs/AuctionModule/autionSellCellUI").transform;
		_cellOperatPrefab = AssetLoader.Instance.purePrefab("Prefabs/ModulePrefabs/AuctionModule/autionOperatCellUI").transform;

		_currentCellPrefab = _cellPrefab;
		// First call comes after one second, then it repeats every second for the panel's
		// lifetime.
		InvokeRepeating("repeatTime", 1, 1);
	}

	void repeatTime()
	{
		// Only module 0 rows have their timers ticked; rows shown in modules 1 and 3 keep whatever
		// time they last drew.
		if (AuctionManager.Instance.getIndexMoudle() == 0)
		{
			for (int i = 0; i < auctionCellUIList.Count; i++)
			{
				auctionCellUIList[i].updateTime();
			}
		}
	}

	public void onClickAllToggle()
	{
		// A toggle switching off also lands here; only the toggle being switched on acts.
		if (!_allToggle.isOn)
		{
			return;
		}
		// The all category always redraws from what is cached, without sending a request.
		AuctionManager.Instance.showIndex(0);
		updateContentView();
	}

	public void onClickDecorateToggle()
	{
		if (!_decorateToggle.isOn)
		{
			return;
		}
		AuctionManager.Instance.showIndex(1);
		// If the cached list for this category is empty, a request for page 0 goes out and nothing
		// is rebuilt here. A non-empty list is drawn at once. The other three category handlers
		// follow the same pattern with their own lists.
		if (AuctionManager.Instance._decorateGoodList.Count < 1)
		{
			AuctionManager.Instance.reqGetAuctionGoodsList(enAuctionType.enAuctionType_Decorate, 0);
		}
		else
		{
			updateContentView();
		}
	}

	public void onClickEquipToggle()
	{
		if (!_equipToggle.isOn)
		{
			return;
		}
		AuctionManager.Instance.showIndex(2);
		if (AuctionManager.Instance._equipGoodList.Count < 1)
		{
			AuctionManager.Instance.reqGetAuctionGoodsList(enAuctionType.enAuctionType_Equip, 0);
		}
		else
		{
			updateContentView();
		}
	}

	public void onClickPropToggle()
	{
		if (!_pieceToggle.isOn)
		{
			return;
		}
		AuctionManager.Instance.showIndex(3);
		if (AuctionManager.Instance._chipGoodList.Count < 1)
		{
			AuctionManager.Instance.reqGetAuctionGoodsList(enAuctionType.enAuctionType_Chip, 0);
		}
		else
		{
			updateContentView();
		}
	}

	public void onClickOtherToggle()
	{
		if (!_otherToggle.isOn)
		{
			return;
		}
		AuctionManager.Instance.showIndex(4);
		if (AuctionManager.Instance._otherGoodList.Count < 1)
		{
			AuctionManager.Instance.reqGetAuctionGoodsList(enAuctionType.enAuctionType_Other, 0);
		}
		else
		{
			updateContentView();
		}
	}

	public void updateContentView()
	{
		updateCurrentView();
		// The template is activated so its clones come out active, and is deactivated again at the
		// end of the rebuild.
		_currentCellPrefab.gameObject.SetActive(true);
		auctionCellUIList.Clear();
		// Unity's Destroy only takes effect at the end of the frame, so the old rows are still
		// children while the new ones are added after them.
		foreach (Transform child in _contentView)
		{
			Destroy(child.gameObject);
		}
		if (AuctionManager.Instance.getIndexMoudle() == 0)
		{
			// Module 0 frames the page with optional previous and next cells. With both shown and
			// 10 goods, the content holds 12 new children.
			if (AuctionManager.Instance.isShowPrivious())
			{
				Transform cell_previousPrefabobj = Instantiate(_cellPreviousPrefab);
				cell_previousPrefabobj.SetParent(_contentView, false);
			}

			for (int i = 0; i < AuctionManager.Instance.getAuctionGoodsList().Count; i++)
			{
				Transform _cell = Instantiate(_currentCellPrefab);
				_cell.SetParent(_contentView, false);
				_cell.GetComponent<AuctionCellUI>().setData(AuctionManager.Instance.getAuctionGoodsList()[i]);
				auctionCellUIList.Add(_cell.GetComponent<AuctionCellUI>());
			}

			if (AuctionManager.Instance.isShowNext())
			{
				Transform cell_nextPrefabobj = Instantiate(_cellNextPrefab);
				cell_nextPrefabobj.SetParent(_contentView, false);
			}
		}
		else if (AuctionManager.Instance.getIndexMoudle() == 1)
		{
			List<AuctionGoodsInfo> tempMyGoodsList = AuctionManager.Instance.getMyGoodListByIndex();
			for (int i = 0; i < tempMyGoodsList.Count; i++)
			{
				Transform _cell = Instantiate(_currentCellPrefab);
				_cell.SetParent(_contentView, false);
				_cell.GetComponent<AuctionCellUI>().setData(tempMyGoodsList[i]);
				auctionCellUIList.Add(_cell.GetComponent<AuctionCellUI>());
			}
		}
		else if (AuctionManager.Instance.getIndexMoudle() == 2)
		{
			for (int i = 0; i < AuctionManager.Instance.getBagList().Count; i++)
			{
				Transform _cell = Instantiate(_currentCellPrefab);
				_cell.SetParent(_contentView, false);
				// Sell cells carry AuctionCellSellUI and take bag entries; they are not kept in
				// auctionCellUIList.
				_cell.GetComponent<AuctionCellSellUI>().setData(AuctionManager.Instance.getBagList()[i]);
			}
		}
		else if (AuctionManager.Instance.getIndexMoudle() == 3)
		{
			for (int i = 0; i < AuctionManager.Instance._searchGoodList.Count; i++)
			{
				Transform _cell = Instantiate(_currentCellPrefab);
				_cell.SetParent(_contentView, false);
				_cell.GetComponent<AuctionCellUI>().setData(AuctionManager.Instance._searchGoodList[i]);
				auctionCellUIList.Add(_cell.GetComponent<AuctionCellUI>());
			}
		}

		_currentCellPrefab.gameObject.SetActive(false);
	}

	/// <summary>
	/// Modes 0, 1 and 3 share the goods cell, and 2 uses the sell cell.
	/// </summary>
	public void updateCurrentView()
	{
		// Any index outside 0 to 3 leaves the previous template in place.
		if (AuctionManager.Instance.getIndexMoudle() == 0)
		{
			_currentCellPrefab = _cellPrefab;
		}
		else if (AuctionManager.Instance.getIndexMoudle() == 1)
		{
			_currentCellPrefab = _cellPrefab;
		}
		else if (AuctionManager.Instance.getIndexMoudle() == 2)
		{
			_currentCellPrefab = _cellSellPrefab;
		}
		else if (AuctionManager.Instance.getIndexMoudle() == 3)
		{
			_currentCellPrefab = _cellPrefab;
		}
	}

	public void onClickMyCommodity()
	{
		AudioManager.Instance.playMusicByID(86);
		// Pressing this while in module 1 returns to module 0 and redraws at once. Entering module
		// 1 asks for the player's list and does not rebuild here.
		if (AuctionManager.Instance.getIndexMoudle() != 1)
		{
			AuctionManager.Instance.reqGetMyAuctionGoodsList();
			AuctionManager.Instance.setIndexMoudle(1);
			SetBuyOrSell(false);
			SetGoodsOrBack(false);
			AuctionManager.Instance._indexContentView = 0;
			initTag();
		}
		else
		{
			AuctionManager.Instance.setIndexMoudle(0);
			SetBuyOrSell(false);
			SetGoodsOrBack(true);
			AuctionManager.Instance._indexContentView = 0;
			initTag();
			updateContentView();
		}
	}

	public void onClickMySell()
	{
		AudioManager.Instance.playMusicByID(86);
		// A second press while in module 2 returns to module 0. Either way the category tabs reset
		// and the rows are rebuilt.
		if (AuctionManager.Instance.getIndexMoudle() != 2)
		{
			AuctionManager.Instance.setIndexMoudle(2);
			SetBuyOrSell(true);
			SetGoodsOrBack(true);
		}
		else
		{
			AuctionManager.Instance.setIndexMoudle(0);
			SetBuyOrSell(false);
			SetGoodsOrBack(true);
		}

		AuctionManager.Instance._indexContentView = 0;
		initTag();
		updateContentView();
	}

	public void onClickSearch()
	{
		AudioManager.Instance.playMusicByID(86);
		// The filtered-word check runs before the empty check. Each shows a floating message and
		// leaves the module unchanged.
		string text = _inputSearch.text.Trim();
		if (FilterHelper.Instance.IsStFilter(text))
		{
			MoveTextManager.Instance.Add2DTextDefault("包含敏感词，请重新输入！");
			return;
		}
		if (text == string.Empty)
		{
			MoveTextManager.Instance.Add2DTextDefault("请输入搜索内容");
			return;
		}
		// Switches to module 3 before the request goes out; the rows are not rebuilt here.
		AuctionManager.Instance.setIndexMoudle(3);
		AuctionManager.Instance._indexContentView = 0;
		initTag();
		ReqSearchAuctionGoods msg = new ReqSearchAuctionGoods();
		msg.strName = text;
		NetEngine.Instance.SendMsg((ushort)ClientCmd.CMD_REQ_SEARCH_AUCTIONGOODS, msg);
		// The input now shows a prefix plus the term. The search button stays swapped for the
		// cancel button until onClickSearchCancel swaps them back.
		_inputSearch.text = "已搜索：" + text;
		_searchBtn.gameObject.SetActive(false);
		_searchNoBtn.gameObject.SetActive(true);
	}

	public void onClickSearchCancel()
	{
		// Reverses onClickSearch: clears the input, restores the search button and redraws module
		// 0.
		_inputSearch.text = string.Empty;
		_searchBtn.gameObject.SetActive(true);
		_searchNoBtn.gameObject.SetActive(false);
		AuctionManager.Instance.setIndexMoudle(0);
		AuctionManager.Instance._indexContentView = 0;
		initTag();
		updateContentView();
	}

	public void close()
	{
		AudioManager.Instance.playMusicByID(34);

		// Movement and camera input are turned back on before the panel is popped.
		MoveJoystickController.Instance.EnableMoveJoystick(true);
		MoveJoystickController.Instance.EnableCameraController(true);

		UIManager.Instance.pop();
	}

	void evenHandlerData(IEvent ievent)
	{
		updateGold();
	}

	void OnDestroy()
	{
		DmRuntimeData.Instance.DetachListener(101, this, evenHandlerData);
		// Clears the back-reference set in Start.
		AuctionManager.Instance._auctionUI = null;
	}

	void updateGold()
	{
		_goldText.text = DmRuntimeData.Instance.getActorBasicData().gold.ToString();
	}

	public void initTag()
	{
		// Resets the category tabs to all, as every module change does.
		_allToggle.isOn = true;
		_decorateToggle.isOn = false;
		_equipToggle.isOn = false;
		_pieceToggle.isOn = false;
		_otherToggle.isOn = false;
	}

	/// <summary>
	/// Exactly one of the two images is shown; true shows img_myBuy and false shows img_mySell.
	/// </summary>
	private void SetBuyOrSell(bool isBuy)
	{
		if (isBuy)
		{
			img_myBuy.gameObject.SetActive(true);
			img_mySell.gameObject.SetActive(false);
		}
		else
		{
			img_myBuy.gameObject.SetActive(false);
			img_mySell.gameObject.SetActive(true);
		}
	}

	/// <summary>
	/// Exactly one of the two images is shown; true shows img_myGoods and false shows img_back.
	/// </summary>
	private void SetGoodsOrBack(bool isGoods)
	{
		if (isGoods)
		{
			img_myGoods.gameObject.SetActive(true);
			img_back.gameObject.SetActive(false);
		}
		else
		{
			img_myGoods.gameObject.SetActive(false);
			img_back.gameObject.SetActive(true);
		}
	}
}
