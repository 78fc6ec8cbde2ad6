/*
 * A dialog for listing a bag item for sale. setData shows the item and starts the quantity at 1,
 * and the plus and minus buttons keep the quantity between 1 and the stack size. onClickSell
 * checks the price, sends the add request and destroys the dialog at once; the outcome arrives
 * later through AuctionManager's add reply.
 */
using UnityEngine;
using UnityEngine.UI;
using torvatra;

public class AuctionSellTip : MonoBehaviour {
	public Image _icon;
	public Text _name;
	public Text _num;
	public Text _goldNum;

	private BagData _bagdata;
	// Use this for initialization
	void Start () {
	
	}

	/// <summary>
	/// A null item is stored but leaves the fields untouched; setData must have received an item
	/// before the quantity buttons or onClickSell are used.
	/// </summary>
	public void setData(BagData data)
	{
		_bagdata = data;
		if (data == null)
		{
			return;
		}
		
		_icon.sprite = IconManager.Instance.LoadIcon("Icon_01", data.templateInfo.id.ToString());
		_name.text = data.templateInfo.name;
		_num.text = "1";
	}

	public void onClickAddNum()
	{
		int i = int.Parse(_num.text);  
		// The quantity is capped at the number held in the bag stack.
		if (i < _bagdata.goodsData.number)
		{
			_num.text = (i + 1).ToString();
		}
	}

	public void onClickReduceNum()
	{
		int i = int.Parse(_num.text);  
		if ( i > 1)
		{
			_num.text = (i - 1).ToString();
		}
	}

	public void onClickSell()
	{
		AudioManager.Instance.playMusicByID(86);
		if (_goldNum.text.Trim().Length < 1)
		{
			MoveTextManager.Instance.Add2DTextDefault("请输入价格", 1.0f);
			return;
		}
		int _goldNumValue = int.Parse(_goldNum.text);
		// Accepted prices run from 100 to 9999999 inclusive.
		if (_goldNumValue < 100)
		{
			MoveTextManager.Instance.Add2DTextDefault("拍卖金币不能少于100", 1.0f);
			return;
		}
		if (_goldNumValue > 9999999)
		{
			MoveTextManager.Instance.Add2DTextDefault("拍卖金币不能大于9999999", 1.0f);
			return;
		}
		ReqAddAuctionGoods reqAddAuctionGoods = new ReqAddAuctionGoods();
		reqAddAuctionGoods.number = int.Parse(_num.text);
		reqAddAuctionGoods.price = int.Parse(_goldNum.text);
		reqAddAuctionGoods.uidGoods = _bagdata.goodsData.object_uid;
		NetEngine.Instance.SendMsg<ReqAddAuctionGoods>((ushort)ClientCmd.CMD_REQ_ADD_AUCTIONGOODS,reqAddAuctionGoods);
		
		UnityEngine.Object.Destroy(gameObject);
	}

	public void onClickClose()
	{
		AudioManager.Instance.playMusicByID(86);
		UnityEngine.Object.Destroy(gameObject);
	}
}
