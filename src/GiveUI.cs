/*
 * Runs the gift-purchase panel. updateUI fills in the item name, count and price. onClickFriend
 * rebuilds the friend list from clones of nameCell, and a chosen row calls selectFriend, which
 * records the recipient and hides the list. onClickConfirm then sends a buy request for
 * MallManager's current goods, using the shown count and the chosen friend as donee, and closes
 * the panel. If no friend was chosen, it shows a prompt instead.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using torvatra;

public class GiveUI : MonoBehaviour {

	public GameObject nameCell;
	public Text _name;
	public Text _num;
	public Text _price;
	public GameObject _scrollviewImage;
	public GameObject _scrollview;
	public GameObject _cellView;
    public Transform _arrow;
	public Text _nameFriend;
	private FriendInfo _friendInfo;
	private bool _isSelectFriend;
	// Use this for initialization
	void Start () 
	{
		_isSelectFriend = false;
	}
	
	public void onClickConfirm()
	{
		if (!_isSelectFriend) {
			MoveTextManager.Instance.Add2DTextDefault("请选择好友", 1);
		}else{
            
			ReqShopBuyGoods msg = new ReqShopBuyGoods();
            msg.GoodsID = MallManager.Instance.currentSellGoodsInfo.GoodsID;
            // int.Parse reads the count back from the text that updateUI wrote, so that text must
            // stay a plain integer or this throws.
            msg.Number = int.Parse(_num.text);
            msg.Price = MallManager.Instance.currentSellGoodsInfo.Price;
            msg.uidDonee = _friendInfo.uidFriend;
			// The NPC id 1 matches the id openNPCShop uses when requesting the NPC list.
			if (MallManager.Instance._isNPCShop) msg.NpcID = 1;
			NetEngine.Instance.SendMsg<ReqShopBuyGoods>((ushort)ClientCmd.CMD_REQ_BUY_SHOP_GOODS, msg);
            
			gameObject.SetActive(false);
		}

		
	}
	public void onClickClose()
	{
		gameObject.SetActive(false);
	}
	public void onClickFriend()
	{
		_scrollview.SetActive(true);
		_scrollviewImage.SetActive(true);
		List<FriendInfo> friendList = FriendManager.Instance.MyFriendList;
		// The template is active only while cloning, so the clones start active; it is hidden
		// again once the loop ends.
		nameCell.SetActive(true);
		// Unity's Destroy takes effect at the end of the frame, so childCount stays fixed during
		// this loop and every old row is removed.
		for (int j = 0; j < _cellView.transform.childCount; j++) {
			Object.Destroy(_cellView.transform.GetChild(j).gameObject);
		}
		for (int i = 0; i < friendList.Count; i++) {
			Transform goodsTip = Instantiate(nameCell.transform) as Transform;
			goodsTip.SetParent(_cellView.transform, false);
            goodsTip.GetComponent<GiveNameCellUI>().setData(friendList[i]);
		}
		nameCell.SetActive(false);

	}
	public void selectFriend(torvatra.FriendInfo friendInfo)
	{
		_isSelectFriend = true;
		_friendInfo = friendInfo;
		_scrollview.SetActive(false);
		_scrollviewImage.SetActive (false);
		_nameFriend.text = _friendInfo.ActorName;
	}
	public void updateUI(int goodid,string name,int num,int price)
	{
		_name.text = name;
		_num.text = num.ToString();
		_price.text = price.ToString();
	}
}
