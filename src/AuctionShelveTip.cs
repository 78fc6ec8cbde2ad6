/*
 * A dialog for one of the player's own listings. setData fills it from the listing, and the
 * buttons adjust the quantity. It sends either a change request with the edited quantity and price
 * or a remove request, and destroys itself right after sending. The results come back through
 * AuctionManager's change and remove replies.
 */
using UnityEngine;
using UnityEngine.UI;
using torvatra;

public class AuctionShelveTip : MonoBehaviour {
	public Image _icon;
	public Text _name;
	public Text _num;
	public InputField _goldNum;

	private AuctionGoodsInfo _auctionGoodsInfo;
	private BagData _bagdata;

	// Use this for initialization
	void Start () {
	
	}

	public void setData(AuctionGoodsInfo data)
	{
		_auctionGoodsInfo = data;
		if (data == null)
		{
			return;
		}
		_icon.sprite = IconManager.Instance.LoadIcon("Icon_01", data.goodsID.ToString());
		_name.text = data.name;
		_num.text = data.number.ToString();
		_goldNum.text = data.price.ToString();
		// Looks up the bag entry by the item id. If none is found, the quantity cannot be
		// raised.
		_bagdata = BagManager.Instance.GetBagDataById(data.goodsID);
		
	}
	
	public void onClickAddNum()
	{
		AudioManager.Instance.playMusicByID(86);
        int i = int.Parse(_num.text);
        // The ceiling is the bag stock plus the amount already listed. Example: 3 in the bag and 2
        // listed allow up to 5.
        if (_bagdata != null && i < _bagdata.goodsData.number + _auctionGoodsInfo.number)
		{
			_num.text = (i + 1).ToString();
		}
	}
	
	public void onClickReduceNum()
	{
		AudioManager.Instance.playMusicByID(86);
		int i = int.Parse(_num.text);  
		// The quantity never drops below 1.
		if ( i > 1)
		{
			_num.text = (i - 1).ToString();
		}
	}	

	public void onClickShelve()
	{
		AudioManager.Instance.playMusicByID(86);
		ReqRemoveAuctionGoods reqChangeAuctionGoods = new ReqRemoveAuctionGoods();
		// Only the listing id is sent, and the dialog closes before any reply arrives.
		reqChangeAuctionGoods.id = _auctionGoodsInfo.id;
		NetEngine.Instance.SendMsg<ReqRemoveAuctionGoods>((ushort)ClientCmd.CMD_REQ_REMOVE_AUCTIONGOODS,reqChangeAuctionGoods);		
		UnityEngine.Object.Destroy(gameObject);
	}

	public void onClickModify()
	{
		AudioManager.Instance.playMusicByID(86);
		ReqChangeAuctionGoods reqChangeAuctionGoods = new ReqChangeAuctionGoods();
		reqChangeAuctionGoods.id = _auctionGoodsInfo.id;
		// The quantity and price are read from the text fields as integers at the moment of the
		// click.
		reqChangeAuctionGoods.number = int.Parse(_num.text);
		reqChangeAuctionGoods.price = int.Parse(_goldNum.text);
		NetEngine.Instance.SendMsg<ReqChangeAuctionGoods>((ushort)ClientCmd.CMD_REQ_CHANGE_AUCTIONGOODS,reqChangeAuctionGoods);		
		UnityEngine.Object.Destroy(gameObject);
	}

	public void onClickClose()
	{
		AudioManager.Instance.playMusicByID(86);
		UnityEngine.Object.Destroy(gameObject);
	}
}
