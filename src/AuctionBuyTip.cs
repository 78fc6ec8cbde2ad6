/*
 * Confirmation popup for buying one auction listing: setData shows its icon, name, count and
 * price, and onClickBuy sends the buy request for that listing's id and then destroys the popup.
 * Closing only plays a sound and destroys it.
 */
using UnityEngine;
using UnityEngine.UI;
using torvatra;
using rallavio;

public class AuctionBuyTip : MonoBehaviour {

	public Image _icon;
	public Text _name;
	public Text _num;
	public Text _goldNum;
	private AuctionGoodsInfo _auctionGoodsInfo;
	// Use this for initialization
	void Start () {
	
	}

	public void setData(AuctionGoodsInfo data)
	{
		if(data == null)
		{
			return;
		}
		// Stored before the template check, so a buy still targets this listing when its item
		// template is missing.
		_auctionGoodsInfo = data;
		STATIC_ITEM_INFO info = BagManager.Instance.GetTemplateInfoById(data.goodsID);
		if(info==null)
		{
			return;
		}
		_icon.sprite = IconManager.Instance.LoadIcon("Icon_01", data.goodsID.ToString());
		_name.text = info.name;
		_num.text = data.number.ToString();
		_goldNum.text = data.price.ToString();
	}

	public void onClickBuy()
	{
		AudioManager.Instance.playMusicByID(86);
		ReqBuyAuctionGoods req = new ReqBuyAuctionGoods();
		req.id = _auctionGoodsInfo.id;
		NetEngine.Instance.SendMsg<ReqBuyAuctionGoods>((ushort)ClientCmd.CMD_REQ_BUY_AUCTIONGOODS, req);
		Destroy(this.gameObject);
	}

	public void onClickClose()
	{
		AudioManager.Instance.playMusicByID(86);
		Destroy(this.gameObject);
	}
}
