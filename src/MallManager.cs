/*
 * A lazily created singleton that holds shop state for the regular shop and the NPC shop. Init
 * registers for three shop responses and sends the first list request, so it must run before any
 * response is handled. List and refresh responses overwrite the goods list and last-update time of
 * whichever shop _isNPCShop currently selects, then refresh the mall UI if one is set. Purchase
 * responses turn return codes into short on-screen messages.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using torvatra;

public class MallManager : ValnoZa.EventDispatcher,IPacketReceiver
{
    public MallUI _mallUI;
    static MallManager _instance;
    public torvatra.ShopSellGoodsInfo currentSellGoodsInfo;
	/// <summary>
	/// Last-update times from the server's list or refresh responses, one per shop.
	/// </summary>
	public uint _lastUpdateTime;
	public uint _lastUpdateTimeNPC;
	public bool _isNPCShop;
	/// <summary>
	/// The refresh count from the latest list or refresh response; both shops share this one field.
	/// </summary>
	public int _todayUpdateCount;
	/// <summary>
	/// Holds the NpcID of the most recent list request: 0 for the regular shop, 1 for the NPC shop.
	/// </summary>
	public int _isNpcShopInt;

	/// <summary>
	/// After getShopSellGoodsInfoByType this refers to the same list object as _mallList or
	/// _mallNPCList, not a copy.
	/// </summary>
	public List<ShopSellGoodsInfo> _currentViewGoodList = new List<ShopSellGoodsInfo>();
	public List<MallCellUI> shopCellList = new List<MallCellUI>();
	public List<ShopSellGoodsInfo> _mallList = new List<ShopSellGoodsInfo>();
	public List<ShopSellGoodsInfo> _mallNPCList = new List<ShopSellGoodsInfo>();
	public static MallManager Instance
	{
		get 
		{
			if(_instance == null)
			{
				_instance = new MallManager();
			}
			return _instance;
		}
	} 
	public void Init()
	{
		NetEngine packetManager = NetEngine.Instance;
		packetManager.addPacketReceiver(ClientCmd.CMD_RES_GET_SHOP_GOODS, this);
		packetManager.addPacketReceiver(ClientCmd.CMD_RES_BUY_SHOP_GOODS, this);
		packetManager.addPacketReceiver(ClientCmd.CMD_RES_FLUSH_SHOP_GOODS, this);
        requestShopList();
	}
	public void onPacketArrived(ClientCmd cmd, Packet packet)
	{
		if (cmd == ClientCmd.CMD_RES_GET_SHOP_GOODS) 
		{
            
			ResGetShopSellGoodsList msg=packet.readPBBody<ResGetShopSellGoodsList>();
			// The response is filed under a shop by the current _isNPCShop flag, not by anything
			// in the message.
			if (_isNPCShop) 
			    {
				    _mallNPCList = msg.SellGoodsList;
				    _lastUpdateTimeNPC = msg.LastUpdateTime;
			    }
			else
			    {
				    _mallList = msg.SellGoodsList;
				    _lastUpdateTime = msg.LastUpdateTime;
			    }
			_todayUpdateCount = msg.todayUpdateCount;
			if(_mallUI)
			{
				_mallUI.updateRightView ();
			}
		} else if (cmd == ClientCmd.CMD_RES_BUY_SHOP_GOODS) 
		{
			ResShopBuyGoods msg=packet.readPBBody<ResShopBuyGoods>();
			// A return code of 0 is success. A purchase with a nonzero uidDonee is a gift and
			// shows no message here; a purchase for oneself shows a success prompt.
			if (msg.iRet == 0) 
			{
				if(msg.uidDonee != 0)
				{
					
				}
				else
				{

					MoveTextManager.Instance.Add2DTextDefault("购买成功",1);
				}
				}else if (msg.iRet == ResShopBuyGoods.enRetCode.enRetCode_Fail)
			{
					MoveTextManager.Instance.Add2DTextDefault("失败",1);
					
			} else if (msg.iRet == ResShopBuyGoods.enRetCode.enRetCode_NoGoods)
			{
				MoveTextManager.Instance.Add2DTextDefault("该物品已下架",1);
				
			} else if (msg.iRet == ResShopBuyGoods.enRetCode.enRetCode_NoGold)
			{
                // The currency named in the message comes from currentSellGoodsInfo, not from the
                // response. A money type outside these three cases shows nothing.
                switch (currentSellGoodsInfo.MoneyType)
                {
                    case enMoneyType.enMoneyType_Gold:
                        MoveTextManager.Instance.Add2DTextDefault("金币不足", 1);
                        break;
                    case enMoneyType.enMoneyType_Ticket:
                        MoveTextManager.Instance.Add2DTextDefault("钻石不足", 1);
                        break;
                    case enMoneyType.enMoneyType_Lively:
                        MoveTextManager.Instance.Add2DTextDefault("活跃度不足", 1);
                        break;

                }

                
            } else if (msg.iRet == ResShopBuyGoods.enRetCode.enRetCode_NoPacketSpace)
            {
                MoveTextManager.Instance.Add2DTextDefault("背包空间不足", 1);

            } else if (msg.iRet == ResShopBuyGoods.enRetCode.enRetCode_SoldOut)
            {
                MoveTextManager.Instance.Add2DTextDefault("已售完", 1);

            } else if (msg.iRet == ResShopBuyGoods.enRetCode.enRetCode_ErrConfig)
			{
                MoveTextManager.Instance.Add2DTextDefault("客户端商品配置信息有误",1);
				// Besides the message, this config error also calls flashBtn on the mall UI when
				// one is set.
				if(_mallUI)
				{
					_mallUI.flashBtn();
				}
                
            }
            
		}
        else if (cmd == ClientCmd.CMD_RES_FLUSH_SHOP_GOODS) 
		{
			ResFlushShopSellGoodsList msg=packet.readPBBody<ResFlushShopSellGoodsList>();
			// A successful refresh updates state exactly like a list response, then adds a
			// confirmation message.
			if (msg.iRet == 0) 
			{
                if (_isNPCShop)
                {
                    _mallNPCList = msg.SellGoodsList;
                    _lastUpdateTimeNPC = msg.LastUpdateTime;
                }
                else
                {
                    _mallList = msg.SellGoodsList;
                    _lastUpdateTime = msg.LastUpdateTime;
                }
				_todayUpdateCount = msg.todayUpdateCount;

				if(_mallUI)
					{
						_mallUI.updateRightView ();
					}
				MoveTextManager.Instance.Add2DTextDefault("刷新成功",1);
			} else if (msg.iRet == ResFlushShopSellGoodsList.enRetCode.enRetCode_Fail)
			{
				MoveTextManager.Instance.Add2DTextDefault("失败",1);
				
			} else if (msg.iRet == ResFlushShopSellGoodsList.enRetCode.enRetCode_NoGold)
			{
				MoveTextManager.Instance.Add2DTextDefault("金币不足",1);
				
			}
		}}
    /// <summary>
    /// Takes no type argument: it picks the list by _isNPCShop and also stores it in
    /// _currentViewGoodList.
    /// </summary>
    public List<ShopSellGoodsInfo> getShopSellGoodsInfoByType()
    {
        if (_isNPCShop)
        {
             _currentViewGoodList = _mallNPCList;
		}
        else
        {
            _currentViewGoodList = _mallList;
        }
		return _currentViewGoodList;
    }
	/// <summary>
	/// Always sends LastUpdateTime 0 and remembers the requested NPC id; the default id 0 is what
	/// Init uses for the regular shop.
	/// </summary>
	protected void requestShopList(int id = 0)
    {
		_isNpcShopInt = id;
		ReqGetShopSellGoodsList msg = new ReqGetShopSellGoodsList();
		msg.LastUpdateTime = 0;
		msg.NpcID = id;
		NetEngine.Instance.SendMsg<ReqGetShopSellGoodsList>((ushort)ClientCmd.CMD_REQ_GET_SHOP_GOODS, msg);
    }
	public void openNPCShop()
    {
		_isNPCShop = true;
		// The NPC list is fetched only when empty, so later visits reuse the stored list until a
		// new response replaces it.
		if(_mallNPCList.Count <1)
        {
			requestShopList (1);
		}
		// Joystick and camera control are turned off before the shop UI is pushed.
		MoveJoystickController.Instance.EnableMoveJoystick (false);
		MoveJoystickController.Instance.EnableCameraController (false);
        UIManager.Instance.push("shop", "Prefabs/ModulePrefabs/ShopModule/mallUI");
	}
}
