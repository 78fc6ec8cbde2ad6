/*
 * A single shop grid cell. setData shows a goods entry's icon, name, price text, label badge,
 * currency icon and fragment marker. onClick reports the entry to the mall UI and turns on this
 * cell's selected highlight. The name and fragment flag come from BagManager's item template; if
 * no template is found, setData stops after setting the icon.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using torvatra;

public class MallCellUI : MonoBehaviour
{
	public Image icon;
	public Text name;
	public Text oldPrice;
	public GameObject discount;
	public GameObject hasSelect;
	public GameObject recommand;
	public GameObject hot;
	public GameObject saleout;
	public GameObject fragment;
	public Image moneyicon;

	protected ShopSellGoodsInfo shopSellGoodsInfo;

	public void setData (ShopSellGoodsInfo shopData)
	{
		shopSellGoodsInfo = shopData;
        icon.sprite = IconManager.Instance.LoadIcon("Icon_01", shopSellGoodsInfo.GoodsID.ToString());
        rallavio.STATIC_ITEM_INFO templateInfo = BagManager.Instance.GetTemplateInfoById(shopSellGoodsInfo.GoodsID);
		if(templateInfo == null)
		{
			return;
		}
        name.text = templateInfo.name;
        oldPrice.text = shopSellGoodsInfo.Price.ToString();
        if (shopSellGoodsInfo.DiscountRate != 0 && shopSellGoodsInfo.DiscountRate != 100)
        {
            // Price is the sale price and DiscountRate a percentage, so the original price is
            // ceil(Price / DiscountRate * 100). For example, Price 80 at rate 80 gives 100, shown
            // as "100" above "80". Rates of 0 and 100 are skipped, which avoids dividing by zero
            // and repeating the same price.
            oldPrice.text = (Math.Ceiling(shopSellGoodsInfo.Price/(double)(shopSellGoodsInfo.DiscountRate)*(double)(100))) + "\n" + shopSellGoodsInfo.Price;
        }
        // All badges are cleared first, so a cell given new data drops the old ones; the branches
        // below turn on at most one badge.
        discount.SetActive(false);
		recommand.SetActive(false);
		hot.SetActive(false);
		saleout.SetActive (false);
        if (shopSellGoodsInfo.Label == ShopSellGoodsInfo.enLabel.enLabel_Discount)
        {
            discount.SetActive(true);
            recommand.SetActive(false);
            hot.SetActive(false);
        }
        else if (shopSellGoodsInfo.Label == ShopSellGoodsInfo.enLabel.enLabel_Hot)
        {
            recommand.SetActive(false);
            hot.SetActive(true);
            discount.SetActive(false);
        }
        else if (shopSellGoodsInfo.Label == ShopSellGoodsInfo.enLabel.enLabel_Recommend)
        {
            recommand.SetActive(true);
            hot.SetActive(false);
            discount.SetActive(false);
        }

        // A money type other than these three leaves whatever currency sprite the cell already
        // had.
        if (shopSellGoodsInfo.MoneyType == enMoneyType.enMoneyType_Gold) 
		{
			moneyicon.sprite = IconManager.Instance.LoadIcon("Icon_01", "awardIcon_01");
		}
		else if (shopSellGoodsInfo.MoneyType == enMoneyType.enMoneyType_Ticket) 
		{
			moneyicon.sprite = IconManager.Instance.LoadIcon("Icon_01", "awardIcon_12");
		}
		else if (shopSellGoodsInfo.MoneyType == enMoneyType.enMoneyType_Lively) 
		{
			moneyicon.sprite = IconManager.Instance.LoadIcon("Icon_01", "awardIcon_03");
		}
        // Looks up the template again; an item type of 5 shows the fragment marker.
        fragment.SetActive(BagManager.Instance.GetTemplateInfoById(shopData.GoodsID).type == 5);
    }
	public void onClick()
	{
		MallManager.Instance._mallUI.selectItem (shopSellGoodsInfo);
		hasSelect.SetActive (true);
	}
}
