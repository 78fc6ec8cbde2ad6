/*
 * Row for one auction listing: setData fills icon, name, count, seller, price and remaining time,
 * and onClickBuy picks what a click does. Under module index 1 the row shows the caozuo layout and
 * a click opens a shelve popup; otherwise prices above 10000 open a buy confirmation and cheaper
 * ones send the buy request at once. Each updateTime call counts the time down by one and redraws
 * it.
 */
using UnityEngine;
using UnityEngine.UI;
using torvatra;
using rallavio;
public class AuctionCellUI : MonoBehaviour {


	public Image _icon;
	public Text _name;
	public Text _num;
	public Text _goldnum;
	public Text _time;
	public Text _nameSeller;
	private AuctionGoodsInfo _auctionGoodsInfo;
	private uint _timeLeft;
	private Transform _TipViewPrefab;
	public Text _nameLabal;
	public GameObject mai;
	public GameObject caozuo;
	// Use this for initialization
	void Start () {
		_TipViewPrefab = AssetLoader.Instance.purePrefab("Prefabs/ModulePrefabs/AuctionModule/auctionBuyUI").transform;
	}

	public void setData(AuctionGoodsInfo data)
	{
		_auctionGoodsInfo = data;
		STATIC_ITEM_INFO info = BagManager.Instance.GetTemplateInfoById(data.goodsID);
		if(info==null)
		{
			return;
		}
		_icon.sprite = IconManager.Instance.LoadIcon("Icon_01", data.goodsID.ToString());
		_name.text = info.name;
		_num.text = data.number.ToString();
		_timeLeft = data.time;
		// Time is in seconds: 5430 gives 1时30分, since 5430/3600 = 1 and 5430%3600 = 1830, 1830/60
		// = 30.
		_time.text = string.Format("{0}时{1}分",(data.time/3600).ToString(),(data.time%3600/60).ToString());
		_nameSeller.text = data.name;
		_goldnum.text = data.price.ToString();

		// Only this branch changes visibility; other indexes leave these objects as they already
		// are.
		if(AuctionManager.Instance.getIndexMoudle() == 1)
		{
			_nameSeller.gameObject.SetActive(false);
			_nameLabal.gameObject.SetActive(false);
			mai.SetActive(false);
			caozuo.SetActive(true);
		}
	}

	public void updateTime()
	{
		// Stops at zero, so the unsigned count never wraps around.
		if(_timeLeft>0)
		{
			_timeLeft--;
			// From the first tick on, the text comes from timeToString instead of the 时/分 format
			// set in setData.
			_time.text = AuctionManager.Instance.timeToString((int)_timeLeft);
		}
	}

	public void onClickBuy()
	{
		AudioManager.Instance.playMusicByID(86);
		//上架操作
		if(AuctionManager.Instance.getIndexMoudle() == 1)
		{
			Transform shelvesTip = AssetLoader.Instance.purePrefab("Prefabs/ModulePrefabs/AuctionModule/auctionShelveUI").transform;
			Transform tip =  GameObject.Instantiate(shelvesTip) as Transform;
			tip.SetParent(AuctionManager.Instance._auctionUI.transform,false);
			tip.GetComponent<AuctionShelveTip>().setData(_auctionGoodsInfo);
		}
		else if(_auctionGoodsInfo.price > 10000)
		{
			Transform tip =  GameObject.Instantiate(_TipViewPrefab) as Transform;
			tip.SetParent(AuctionManager.Instance._auctionUI.transform,false);
			tip.GetComponent<AuctionBuyTip>().setData(_auctionGoodsInfo);
		}
		else
		{
			ReqBuyAuctionGoods req = new ReqBuyAuctionGoods();
			req.id = _auctionGoodsInfo.id;
			NetEngine.Instance.SendMsg<ReqBuyAuctionGoods>((ushort)ClientCmd.CMD_REQ_BUY_AUCTIONGOODS, req);
		}
	}
}
