/*
 * Drives a shop window: a fixed pool of goods cells on the right and a detail and purchase panel
 * on the left. Start loads the cell prefab and registers this instance on MallManager. It then
 * builds 30 pooled cells, subscribes to event 101 to refresh the currency texts, and fills the
 * list. updateRightView binds the goods from MallManager to the pooled cells and makes the first
 * one current. The detail panel then reads MallManager.currentSellGoodsInfo. The buy, give,
 * quantity and refresh handlers all act on that shared current goods and on buyNum, so a goods
 * item must be current before they are used.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using saveData= rallavio;
using ValnoZa;

public class MallUI : MonoBehaviour {

    public Transform contentView;
    /// <summary>
    /// Template for the pooled cells; it is made active only while cells are being cloned or bound,
    /// and inactive otherwise.
    /// </summary>
    private Transform cellPrefab;
    public GameObject giveView;
    public GameObject resourcesPanel;
    public GameObject livenessPanel;
    public GameObject[] titles;

    public Image moneyIcon;
    public Text gold;
    public Text diamond;
    public Text liveness;
    public Text itemNum;
    public Text moneyNum;
    public Button addBtn;
    public Button subBtn;
    public Text name;
    public Image icon;
    public Text dec;
    public Button buyBtn;
    public Button giveBtn;
    public Text msg;
    /// <summary>
    /// Purchase quantity: onClickSub keeps it at 1 or more, onClickAdd stops raising it at the
    /// current goods' BuyUpLimit, and every detail refresh resets it to 1.
    /// </summary>
    protected int buyNum;
    protected int buyMoney;
    /// <summary>
    /// Created once in init and reused by every updateRightView, so a refresh never instantiates
    /// new cells.
    /// </summary>
    private List<MallCellUI> _shopCellSaveList=new List<MallCellUI>();
    void Start () {
		// The prefab must be loaded before init, which activates and clones it.
		cellPrefab = AssetLoader.Instance.purePrefab("Prefabs/ModulePrefabs/ShopModule/MallCellUI").transform;
        // Stored so MallManager can reach this window; OnDestroy sets it back to null.
        MallManager.Instance._mallUI = this;
        init();
		
		giveView.SetActive(false);
        // Paired with DetachListener in OnDestroy; any event 101 only re-reads the three currency
        // balances.
        DmRuntimeData.Instance.AddListener(101, this, evenHandlerData);

        updateGold();
        updateRightView();
	}
    void initSelectItemData()
    {
        // Each time an item becomes current, the quantity starts again at 1 and the quantity label
        // at "1".
        buyNum = 1;
        buyMoney = 1;
        itemNum.text = "1";
        msg.gameObject.SetActive(false);

        // With no current goods, the panel shows a fixed message and blanks the name, icon,
        // description and price.
        if (MallManager.Instance.currentSellGoodsInfo == null) {

            msg.gameObject.SetActive(true);
            msg.text = "暂无物品";
            name.text = string.Empty;
            icon.sprite = null;
            dec.text = string.Empty;
            moneyNum.text = string.Empty;
        } else {
            // Shows the unit price; the add and sub handlers later replace it with quantity ×
            // price.
            moneyNum.text = MallManager.Instance.currentSellGoodsInfo.Price.ToString();

            saveData.STATIC_ITEM_INFO item = BagManager.Instance.GetTemplateInfoById(MallManager.Instance.currentSellGoodsInfo.GoodsID);
            if(item==null)
            {
                // If the goods id has no item template, the method stops here. The name, icon,
                // description, money icon and panels keep whatever they showed before.
                return;
            }
            name.text = item.name;
            icon.sprite = IconManager.Instance.LoadIcon("Icon_01", MallManager.Instance.currentSellGoodsInfo.GoodsID + "");
            dec.text = item.desc;

            // The currency icon follows the goods' money type; any other type leaves the previous
            // sprite in place.
            if (MallManager.Instance.currentSellGoodsInfo.MoneyType == torvatra.enMoneyType.enMoneyType_Gold)
            {
                moneyIcon.sprite = IconManager.Instance.LoadIcon("Icon_01", "awardIcon_01");
            }
            else if (MallManager.Instance.currentSellGoodsInfo.MoneyType == torvatra.enMoneyType.enMoneyType_Ticket)
            {
                moneyIcon.sprite = IconManager.Instance.LoadIcon("Icon_01", "awardIcon_12");
            }
            else if (MallManager.Instance.currentSellGoodsInfo.MoneyType == torvatra.enMoneyType.enMoneyType_Lively)
            {
                moneyIcon.sprite = IconManager.Instance.LoadIcon("Icon_01", "awardIcon_03");
            }

            // An NPC shop shows the liveness panel and titles[1]; a regular shop shows the
            // resources panel and titles[0]. titles needs at least two entries.
            resourcesPanel.SetActive(!MallManager.Instance._isNPCShop);
            livenessPanel.SetActive(MallManager.Instance._isNPCShop);
            titles[0].SetActive(!MallManager.Instance._isNPCShop);
            titles[1].SetActive(MallManager.Instance._isNPCShop);
        }
    }

    void evenHandlerData(IEvent ievent)
    {
        updateGold();
    }

    public void updateGold()
    {
        gold.text = DmRuntimeData.Instance.getActorBasicData().gold.ToString();
        diamond.text = DmRuntimeData.Instance.getActorBasicData().ticket.ToString();
        liveness.text = DmRuntimeData.Instance.getActorBasicData().liveness.ToString();
    }

    private void updateLeftView()
    {
        this.initSelectItemData();
    }

    private void init()
    {
		// Cloning an active prefab gives active clones, so their components start up before each
		// clone is hidden. The prefab is made inactive again at the end.
		cellPrefab.gameObject.SetActive (true);

        // After this loop the list holds exactly 30 cells, all hidden and parented under
        // contentView without keeping world position.
        _shopCellSaveList.Clear();
        for (int i = 0; i < 30; ++i) {
            Transform cell = Instantiate (cellPrefab) as Transform;
            cell.SetParent (contentView, false);
            _shopCellSaveList.Add(cell.GetComponent<MallCellUI>());
            cell.gameObject.SetActive(false);
        }
		cellPrefab.gameObject.SetActive (false);
    }
    public void updateRightView()
    {
		cellPrefab.gameObject.SetActive (true);

		List<torvatra.ShopSellGoodsInfo> list=MallManager.Instance.getShopSellGoodsInfoByType ();
		// Cleared so that index i of shopCellList matches goods i of the list bound by this call.
		MallManager.Instance.shopCellList.Clear ();

        for (int i = 0; i < _shopCellSaveList.Count;++i )
        {
            // Hide every pooled cell first so cells left over from a longer earlier list do not
            // stay visible.
            _shopCellSaveList[i].gameObject.SetActive(false);
        }
        // Cells are bound for as many goods as the pool holds. Goods beyond the pool size are not
        // shown, and the first-item highlight below indexes the first bound cell.
        if (list.Count > 0)
        {
            for (int i = 0; i < list.Count && i < _shopCellSaveList.Count; ++i)
            {
                _shopCellSaveList[i].gameObject.SetActive(true);
                _shopCellSaveList[i].GetComponent<MallCellUI>().setData(list[i]);
                MallManager.Instance.shopCellList.Add(_shopCellSaveList[i].GetComponent<MallCellUI>());
            }
        }

		cellPrefab.gameObject.SetActive (false);
		// Example: with 3 goods, cells 0 to 2 are shown, shopCellList has 3 entries, cell 0 is
		// highlighted and list[0] becomes current.
		if (list.Count > 0) {
			MallManager.Instance.shopCellList [0].hasSelect.SetActive (true);
            MallManager.Instance.currentSellGoodsInfo = list[0];
		} else {
            MallManager.Instance.currentSellGoodsInfo = null;
		}

        // The detail panel is refreshed last, once the current goods has been chosen.
        updateLeftView();
    }

    public void onClickBuy ()
	{
        // The request carries the current goods id, the chosen quantity and the unit price; NpcID
        // is 1 for an NPC shop and 0 otherwise. A goods item must be current, or reading its
        // fields throws.
        torvatra.ReqShopBuyGoods info = new torvatra.ReqShopBuyGoods ();

		info.GoodsID= MallManager.Instance.currentSellGoodsInfo.GoodsID;
		info.Number=buyNum;
		info.Price=MallManager.Instance.currentSellGoodsInfo.Price;
		info.NpcID = MallManager.Instance._isNPCShop?1:0;

        NetEngine.Instance.SendMsg<torvatra.ReqShopBuyGoods>((ushort)torvatra.ClientCmd.CMD_REQ_BUY_SHOP_GOODS, info);
	}

	public void onClickGive ()
	{
		giveView.SetActive (true);
		// Passes the displayed name and the total price, for example 3 × 50 = 150.
		giveView.GetComponent<GiveUI> ().updateUI (MallManager.Instance.currentSellGoodsInfo.GoodsID,name.text,buyNum,buyNum* MallManager.Instance.currentSellGoodsInfo.Price);
	}

	public void onClickAdd ()
	{
		// At the limit the quantity stays unchanged, but both labels are still rewritten; for
		// example, a quantity of 4 at price 25 shows 100.
		if (buyNum < MallManager.Instance.currentSellGoodsInfo.BuyUpLimit) {
			++buyNum;
		}
			
		itemNum.text = buyNum+"";
        moneyNum.text = (buyNum * MallManager.Instance.currentSellGoodsInfo.Price).ToString();
	}

	public void onClickSub ()
	{
		// The quantity never drops below 1; the total is recomputed as quantity × unit price.
		if (buyNum > 1) {
			--buyNum;
		}

		itemNum.text = buyNum+"";
        moneyNum.text = (buyNum * MallManager.Instance.currentSellGoodsInfo.Price).ToString();
	}

	public void close ()
	{
        // Restores the movement joystick and camera control before popping this window off the UI
        // stack.
        AudioManager.Instance.playMusicByID(34);
        MoveJoystickController.Instance.EnableMoveJoystick(true);
        MoveJoystickController.Instance.EnableCameraController(true);
		UIManager.Instance.pop ();
    }
    public void selectItem(torvatra.ShopSellGoodsInfo info)
    {
        MallManager.Instance.currentSellGoodsInfo = info;
        // Only clears the highlight on every bound cell; this method does not turn on the new
        // selection's highlight.
        for (int i = 0; i < MallManager.Instance.shopCellList.Count; ++i)
        {
            MallManager.Instance.shopCellList[i].hasSelect.SetActive(false);
        }
        // Refreshing the detail panel also resets the quantity to 1 for the newly chosen goods.
        this.updateLeftView();
    }

    void OnDestroy()
    {
        DmRuntimeData.Instance.DetachListener(101, this, evenHandlerData);
        // Resets the NPC-shop flag so that the next opening of the shop starts as a regular shop
        // unless the flag is set again.
        MallManager.Instance._isNPCShop = false;
        MallManager.Instance._mallUI = null;
    }
    public void flashBtn()
    {
        // From the sixth refresh of the day onward, a confirmation box is shown first. For
        // example, a count of 5 sends the request at once, while 6 asks first.
        if (MallManager.Instance._todayUpdateCount>5)
        {
            UIManager.Instance.showMessageBox("是否花费100金币刷新列表？", "确定","取消",getShopByFlash);
        }
        else
        {
            torvatra.ReqFlushShopSellGoodsList req = new torvatra.ReqFlushShopSellGoodsList();
            // The flush request uses _isNpcShopInt, not the _isNPCShop flag that onClickBuy uses.
            req.NpcID = MallManager.Instance._isNpcShopInt;
            NetEngine.Instance.SendMsg<torvatra.ReqFlushShopSellGoodsList>((ushort)torvatra.ClientCmd.CMD_REQ_FLUSH_SHOP_GOODS, req);
        }
    }
    public void getShopByFlash(int code)
    {
        // Only a result code of 0 from the message box sends the request; any other code does
        // nothing.
        if(code==0)
        {

            torvatra.ReqFlushShopSellGoodsList req = new torvatra.ReqFlushShopSellGoodsList();
            req.NpcID = MallManager.Instance._isNpcShopInt;
            NetEngine.Instance.SendMsg<torvatra.ReqFlushShopSellGoodsList>((ushort)torvatra.ClientCmd.CMD_REQ_FLUSH_SHOP_GOODS, req);
        }
    }
}
