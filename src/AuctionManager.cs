/*
 * Keeps the client-side state of the auction house: the listings loaded per category tab, the
 * player's own listings, search results and the paging position. Server replies are turned into
 * list changes and UI refreshes. Init must run first so that the seven reply commands reach
 * onPacketArrived; request methods such as reqGetAuctionGoodsList and reqGetMyAuctionGoodsList
 * send the messages whose replies come back there. Replies that change data edit the lists and
 * then call updateContentView on _auctionUI, which reads back through getAuctionGoodsList,
 * getMyGoodListByIndex and getBagList. The tab index _indexContentView selects which list those
 * getters, the paging checks and getTotalNum work on.
 */
using UnityEngine;
using System.Collections.Generic;
using torvatra;
using System.Linq;
using ValnoZa;
using rallavio;

/// <summary>
/// A single shared instance, reached through Instance, receives auction reply packets as an
/// IPacketReceiver once Init has registered it.
/// </summary>
public class AuctionManager : EventDispatcher,IPacketReceiver
{

    private static AuctionManager _instance;

    /// <summary>
    /// 索引tab
    /// </summary>
    public int _indexContentView = 0;
    /// <summary>
    /// Module index used only by getIndexMoudle and setIndexMoudle; setting it also resets the page
    /// start to 0.
    /// </summary>
    private int _indexMoudle = 0;

    /// <summary>
    /// Must be assigned before any refreshing reply arrives, since onPacketArrived and the paging
    /// methods call updateContentView on it without a null check.
    /// </summary>
    public AuctionUI _auctionUI;
    /// <summary>
    /// Listings loaded for the All tab, cleared and refilled by each All reply. The four lists
    /// below belong to tabs 1 to 4 and keep growing as pages arrive, so their Count is the number
    /// of entries loaded so far.
    /// </summary>
    public List<AuctionGoodsInfo> _allGoodList = new List<AuctionGoodsInfo>();
    public List<AuctionGoodsInfo> _decorateGoodList = new List<AuctionGoodsInfo>();
    public List<AuctionGoodsInfo> _equipGoodList = new List<AuctionGoodsInfo>();
    public List<AuctionGoodsInfo> _chipGoodList = new List<AuctionGoodsInfo>();
    public List<AuctionGoodsInfo> _otherGoodList = new List<AuctionGoodsInfo>();
    /// <summary>
    /// The player's own listings: replaced by the my-goods reply and edited in place by add, change
    /// and remove replies.
    /// </summary>
    public List<AuctionGoodsInfo> _myGoodList = new List<AuctionGoodsInfo>();
    public List<AuctionGoodsInfo> _searchGoodList = new List<AuctionGoodsInfo>();

    /// <summary>
    /// Per-type count and allCount from the last list reply, indexed 0 for All through 4 for Other.
    /// </summary>
    private int[] _count = new int[6];
    private int[] _countAll = new int[6];
    /// <summary>
    /// Number of entries loaded for the current tab, taken from the local list's Count by
    /// getTotalNum or reqNextData rather than from a server total.
    /// </summary>
    public int _totalNum;
    /// <summary>
    /// Index of the first listing on the visible page; it moves in steps of SHOW_NUM.
    /// </summary>
    public int _indexShow;
    /// <summary>
    /// Page size: both the count asked of the server and the length of each slice
    /// getAuctionGoodsList returns.
    /// </summary>
    private int SHOW_NUM = 5;
    /// <summary>
    /// Set by reqNextData when it has to fetch a new page, so that the list reply advances
    /// _indexShow; cleared only by showIndex.
    /// </summary>
    public bool _isNext;

    public AuctionManager()
    {
    }

    public static AuctionManager Instance
    {
        get
        {
            // Created on first access and reused afterwards.
            if (_instance == null)
            {
                _instance = new AuctionManager();
            }
            return _instance;
        }
    }
    /// <summary>
    /// Zeroes the count arrays and registers this object for the seven auction reply commands;
    /// without this, onPacketArrived is never called.
    /// </summary>
    public void Init()
    {
        for (int i = 0; i < 6; i++)
        {
            _count[i] = 0;
        }
        for (int i = 0; i < 6; i++)
        {
            _countAll[i] = 0;
        }
        NetEngine.Instance.addPacketReceiver(ClientCmd.CMD_RES_GET_AUCTIONGOODS, this);
        NetEngine.Instance.addPacketReceiver(ClientCmd.CMD_RES_BUY_AUCTIONGOODS, this);
        NetEngine.Instance.addPacketReceiver(ClientCmd.CMD_RES_GET_MYAUCTIONGOODS, this);
        NetEngine.Instance.addPacketReceiver(ClientCmd.CMD_RES_ADD_AUCTIONGOODS, this);
        NetEngine.Instance.addPacketReceiver(ClientCmd.CMD_RES_CHANGE_AUCTIONGOODS, this);
        NetEngine.Instance.addPacketReceiver(ClientCmd.CMD_RES_REMOVE_AUCTIONGOODS, this);
        NetEngine.Instance.addPacketReceiver(ClientCmd.CMD_RES_SEARCH_AUCTIONGOODS, this);

    }
    /// <summary>
    /// Dispatches on the reply command, reads the body of the matching type and updates the lists;
    /// notices for failure codes leave the lists unchanged.
    /// </summary>
    public void onPacketArrived(ClientCmd cmd, Packet packet)
    {
        if (cmd == ClientCmd.CMD_RES_GET_AUCTIONGOODS)
        {
            ResGetAuctionGoodsList res = packet.readPBBody<ResGetAuctionGoodsList>();
            // An All reply replaces the All list, while replies for the other types are appended
            // to their lists, so later pages extend earlier ones.
            if (res.type == enAuctionType.enAuctionType_All)
            {
                _allGoodList.Clear();
                _count[0] = res.count;
                _countAll[0] = res.allCount;
                List<AuctionGoodsInfo> list = res.GoodsInfo;
                for (int i = 0; i < list.Count; i++)
                {
                    _allGoodList.Add(list[i]);
                }
            }
            else if (res.type == enAuctionType.enAuctionType_Decorate)
            {
                _count[1] = res.count;
                _countAll[1] = res.allCount;
                List<AuctionGoodsInfo> list = res.GoodsInfo;
                for (int i = 0; i < list.Count; i++)
                {
                    _decorateGoodList.Add(list[i]);
                }
            }
            else if (res.type == enAuctionType.enAuctionType_Equip)
            {
                _count[2] = res.count;
                _countAll[2] = res.allCount;
                List<AuctionGoodsInfo> list = res.GoodsInfo;
                for (int i = 0; i < list.Count; i++)
                {
                    _equipGoodList.Add(list[i]);
                }
            }
            else if (res.type == enAuctionType.enAuctionType_Chip)
            {
                _count[3] = res.count;
                _countAll[3] = res.allCount;
                List<AuctionGoodsInfo> list = res.GoodsInfo;
                for (int i = 0; i < list.Count; i++)
                {
                    _chipGoodList.Add(list[i]);
                }
            }
            else if (res.type == enAuctionType.enAuctionType_Other)
            {
                _count[4] = res.count;
                _countAll[4] = res.allCount;
                List<AuctionGoodsInfo> list = res.GoodsInfo;
                for (int i = 0; i < list.Count; i++)
                {
                    _otherGoodList.Add(list[i]);
                }
            }
            // Recomputes _totalNum for the tab currently shown, which can differ from the reply's
            // type.
            getTotalNum();
            // Advances a page only for a fetch started by reqNextData, and only if the reply
            // brought entries. Example: with _indexShow 0 and 5 Equip entries loaded, reqNextData
            // asks for offset 5; 5 more arrive, _totalNum becomes 10 and _indexShow becomes 5.
            if (_isNext && res.GoodsInfo.Count > 0)
            {
                _indexShow += SHOW_NUM;
            }

            _auctionUI.updateContentView();
        }
        else if (cmd == ClientCmd.CMD_RES_BUY_AUCTIONGOODS)
        {
            ResBuyAuctionGoods res = packet.readPBBody<ResBuyAuctionGoods>();
            if (res.iRet == ResBuyAuctionGoods.enRetCode.enRetCode_Succeed)
            {
                // Drops the bought listing from every category list before the view is redrawn.
                RemoveGoodsById(res.id);
                _auctionUI.updateContentView();
                MoveTextManager.Instance.Add2DTextDefault("您购买的物品已放入背包", 1.0f);
            }
            else if (res.iRet == ResBuyAuctionGoods.enRetCode.enRetCode_Fail)
            {
                MoveTextManager.Instance.Add2DTextDefault("购买失败", 1.0f);
            }
            else if (res.iRet == ResBuyAuctionGoods.enRetCode.enRetCode_NotGoods)
            {
                MoveTextManager.Instance.Add2DTextDefault("物品已不存在", 1.0f);
            }
            else if (res.iRet == ResBuyAuctionGoods.enRetCode.enRetCode_NotGold)
            {
                MoveTextManager.Instance.Add2DTextDefault("金钱不够", 1.0f);
            }
            else if (res.iRet == ResBuyAuctionGoods.enRetCode.enRetCode_NotPacketSpace)
            {
                MoveTextManager.Instance.Add2DTextDefault("背包空间不够", 1.0f);
            }
          
        }
        else if (cmd == ClientCmd.CMD_RES_GET_MYAUCTIONGOODS)
        {
            ResGetMyAuctionGoodsList res = packet.readPBBody<ResGetMyAuctionGoodsList>();
            // Cleared before filling so that the reply replaces the old list instead of adding to
            // it.
            _myGoodList.Clear();
            _myGoodList.AddRange(res.AuctionGoodsList);
            if (_myGoodList.Count < 1)
            {
                MoveTextManager.Instance.Add2DTextDefault("暂无我的商品上架", 1.0f);
            }

            _auctionUI.updateContentView();
         
        }
        else if (cmd == ClientCmd.CMD_RES_ADD_AUCTIONGOODS)
        {
            ResAddAuctionGoods res = packet.readPBBody<ResAddAuctionGoods>();
            if (res.iRet == ResAddAuctionGoods.enRetCode.enRetCode_Succeed)   
            {
                MoveTextManager.Instance.Add2DTextDefault("上架成功", 1.0f);
                AuctionGoodsInfo auctionGoodsInfo = res.GoodsInfo;
                // The new listing joins the player's listings, then an entry with the same id is
                // removed from the list getAuctionGoodsList returns for the current tab.
                _myGoodList.Add(auctionGoodsInfo);
                removeGoodFromList(auctionGoodsInfo);
                _auctionUI.updateContentView();
                
            }
            else if (res.iRet == ResAddAuctionGoods.enRetCode.enRetCode_Fail)
            {
                MoveTextManager.Instance.Add2DTextDefault("上架失败", 1.0f);
            }
            else if (res.iRet == ResAddAuctionGoods.enRetCode.enRetCode_NotGoods)
            {
                MoveTextManager.Instance.Add2DTextDefault("物品不足", 1.0f);
            }
            else if (res.iRet == ResAddAuctionGoods.enRetCode.enRetCode_NumLimit)
            {
                MoveTextManager.Instance.Add2DTextDefault("上架物品限制", 1.0f);
            }

        }
        else if (cmd == ClientCmd.CMD_RES_CHANGE_AUCTIONGOODS)
        {
            ResChangeAuctionGoods res = packet.readPBBody<ResChangeAuctionGoods>();
            if (res.iRet == ResChangeAuctionGoods.enRetCode.enRetCode_Succeed)   
            {
                MoveTextManager.Instance.Add2DTextDefault("修改成功", 1.0f);
                // Only the first listing with this id is updated; if none matches, the view still
                // refreshes with unchanged data.
                uint id = res.id;
                for (int i = 0; i < _myGoodList.Count; i++)
                {
                    if (_myGoodList[i].id == id)
                    {
                        _myGoodList[i].number = res.number;
                        _myGoodList[i].price = res.price;
                        break;
                    }
                }
                _auctionUI.updateContentView();
               
            }
            else if (res.iRet == ResChangeAuctionGoods.enRetCode.enRetCode_Fail)
            {
                MoveTextManager.Instance.Add2DTextDefault("修改失败", 1.0f);
            }
            else if (res.iRet == ResChangeAuctionGoods.enRetCode.enRetCode_NotGoods)
            {
                MoveTextManager.Instance.Add2DTextDefault("物品已经不存在", 1.0f);
            }
            else if (res.iRet == ResChangeAuctionGoods.enRetCode.enRetCode_NotNumber)
            {
                MoveTextManager.Instance.Add2DTextDefault("数量不足", 1.0f);
            }
            else if (res.iRet == ResChangeAuctionGoods.enRetCode.enRetCode_NotPacketSpace)
            {
                MoveTextManager.Instance.Add2DTextDefault("没有背包空间", 1.0f);
            }
        }
        else if (cmd == ClientCmd.CMD_RES_REMOVE_AUCTIONGOODS)
        {
            ResRemoveAuctionGoods res = packet.readPBBody<ResRemoveAuctionGoods>();
            if (res.iRet == ResRemoveAuctionGoods.enRetCode.enRetCode_Succeed)
            {
                MoveTextManager.Instance.Add2DTextDefault("修改成功", 1.0f);
                uint id = res.id;
                // Removes the first listing with the returned id; the loop stops right after, so
                // the index shift caused by Remove is never reached.
                for (int i = 0; i < _myGoodList.Count; i++)
                {
                    if (_myGoodList[i].id == id)
                    {
                        _myGoodList.Remove(_myGoodList[i]);
                        break;
                    }
                }
                _auctionUI.updateContentView();
            }
            else if (res.iRet == ResRemoveAuctionGoods.enRetCode.enRetCode_Fail)
            {
                MoveTextManager.Instance.Add2DTextDefault("修改失败", 1.0f);
            }
            else if (res.iRet == ResRemoveAuctionGoods.enRetCode.enRetCode_NotGoods)
            {
                MoveTextManager.Instance.Add2DTextDefault("物品已经不存在", 1.0f);
            }
            else if (res.iRet == ResRemoveAuctionGoods.enRetCode.enRetCode_NotDiamon)
            {
                MoveTextManager.Instance.Add2DTextDefault("钻石不够交下架费", 1.0f);
            }
            else if (res.iRet == ResRemoveAuctionGoods.enRetCode.enRetCode_NotPacketSpace)
            {
                MoveTextManager.Instance.Add2DTextDefault("没有背包空间", 1.0f);
            }
        }
        else if (cmd == ClientCmd.CMD_RES_SEARCH_AUCTIONGOODS)
        {
            ResSearchAuctionGoods res = packet.readPBBody<ResSearchAuctionGoods>();
            // The notice shows on a null reply, which leaves the search list empty.
            if (res == null)
            {
                MoveTextManager.Instance.Add2DTextDefault("没有搜索到该物品", 1.0f);
            }
            // Cleared on every reply so that results never mix with an earlier search.
            _searchGoodList.Clear();
            if (res != null)
            {
                _searchGoodList.AddRange(res.GoodsInfo);
            }
            _auctionUI.updateContentView();
            
        }
    }
    /// <summary>
    /// Tab 0 returns the live All list itself, whole and unpaged; other tabs return a new list
    /// holding one page from _indexShow. Example: _indexShow 5 with 8 entries loaded gives nCount
    /// 10, which exceeds 8, so items 5 to 7 are returned. A tab index outside 0..4 falls back to
    /// the All list but is paged.
    /// </summary>
    public List<AuctionGoodsInfo> getAuctionGoodsList()
    {
        List<AuctionGoodsInfo> currlist = _allGoodList;
        if (_indexContentView == 0)
        {
            currlist = _allGoodList;
            return currlist;
        }
        else if (_indexContentView == 1)
        {
            currlist = _decorateGoodList;
        }
        else if (_indexContentView == 2)
        {
            currlist = _equipGoodList;
        }
        else if (_indexContentView == 3)
        {
            currlist = _chipGoodList;
        }
        else if (_indexContentView == 4)
        {
            currlist = _otherGoodList;
        }

        List<AuctionGoodsInfo> rslist = new List<AuctionGoodsInfo>();
        int cCount = currlist.Count;
        int nCount= _indexShow + SHOW_NUM;

        int nIndex = _indexShow;
        // Clamps the page end to the list size so the loop never reads past the last entry; if
        // _indexShow is already past the end, the loop does not run.
        if (cCount >= nCount)
        {
            nIndex = nCount;
        }
        else
        {
            nIndex = cCount;
        }

        for (int i = _indexShow;i< nIndex;i++)
        {
            rslist.Add(currlist[i]);
        }
        return rslist;
    }
    /// <summary>
    /// Lists unbound bag items (binded 0) that fit the current tab. Tab 0 takes every type, tabs 1,
    /// 2 and 4 take template types 1, 2 and 5, and tab 3 takes types 3 and 4. Any other tab value
    /// yields an empty list.
    /// </summary>
    public List<BagData> getBagList()
    {
        List<BagData> rslist = new List<BagData>();
		if (_indexContentView == 0)
		{
			for (int i = 0;i < BagManager.Instance.allItemDataList.Count;i++)
			{
                if (BagManager.Instance.allItemDataList[i].goodsData.binded == 0)
                {
                    rslist.Add(BagManager.Instance.allItemDataList[i]);                
                }
			}
		}
		else if (_indexContentView == 1){
            for (int i = 0;i < BagManager.Instance.allItemDataList.Count;i++)
			{
                if (BagManager.Instance.allItemDataList[i].templateInfo.type == 1 && BagManager.Instance.allItemDataList[i].goodsData.binded == 0)
                {
                    rslist.Add(BagManager.Instance.allItemDataList[i]);                
                }
			}
		}else if (_indexContentView == 2){
            for (int i = 0;i < BagManager.Instance.allItemDataList.Count;i++)
			{
                if (BagManager.Instance.allItemDataList[i].templateInfo.type == 2 && BagManager.Instance.allItemDataList[i].goodsData.binded == 0)
                {
                    rslist.Add(BagManager.Instance.allItemDataList[i]);                
                }
			}
		}else if (_indexContentView == 3){
            for (int i = 0;i < BagManager.Instance.allItemDataList.Count;i++)
			{
                if (BagManager.Instance.allItemDataList[i].templateInfo.type == 3 || BagManager.Instance.allItemDataList[i].templateInfo.type == 4)
                {
                    if (BagManager.Instance.allItemDataList[i].goodsData.binded == 0) 
                    {
                        rslist.Add(BagManager.Instance.allItemDataList[i]);                
                    }
                }
			}
		}else if (_indexContentView == 4)
		{
            for (int i = 0;i < BagManager.Instance.allItemDataList.Count;i++)
			{
                if (BagManager.Instance.allItemDataList[i].templateInfo.type == 5 && BagManager.Instance.allItemDataList[i].goodsData.binded == 0)
                {
                    rslist.Add(BagManager.Instance.allItemDataList[i]);                
                }
			}
		}
		
        return rslist;
    }

    public int getIndexMoudle()
    {
        return _indexMoudle;
    }

    /// <summary>
    /// Switching module restarts paging at the first page.
    /// </summary>
    public void setIndexMoudle(int index)
    {
        _indexMoudle = index;
        _indexShow = 0;
    }

    /// <summary>
    /// Removes the first entry with a matching id from the list getAuctionGoodsList returns; on tab
    /// 0 that list is _allGoodList itself.
    /// </summary>
    private void removeGoodFromList(AuctionGoodsInfo auctionGoodsInfo)
    {
        List<AuctionGoodsInfo> auctionList = getAuctionGoodsList();
        for (int i = 0;i < auctionList.Count;i++)
        {
            if (auctionList[i].id == auctionGoodsInfo.id)
            {
                auctionList.Remove(auctionList[i]);
                break;
            }
        }
    }
    /// <summary>
    /// Below actor level 12 it shows a notice, re-enables the move joystick and camera control, and
    /// returns without opening. Otherwise it pushes the auction UI and requests the first page of
    /// All listings.
    /// </summary>
    public void openAuction()
    {
        if (DmRuntimeData.Instance.GetActorLevel() < 12)
        {
            MoveTextManager.Instance.Add2DTextDefault("玩家等级12才开放", 1.0f);
            MoveJoystickController.Instance.EnableMoveJoystick(true);
            MoveJoystickController.Instance.EnableCameraController(true);
            return;
        }
        UIManager.Instance.push("auctionUI", "Prefabs/ModulePrefabs/AuctionModule/auctionUI", null);
   
        reqGetAuctionGoodsList(enAuctionType.enAuctionType_All);
    }
  

    /// <summary>
    /// Asks the server for SHOW_NUM listings of one type, starting at offset; the reply lands in
    /// onPacketArrived.
    /// </summary>
    public void reqGetAuctionGoodsList(enAuctionType _enAuctionType,int offset= 0)
    {
        ReqGetAuctionGoodsList reqGetAuctionGoodsList = new ReqGetAuctionGoodsList();
        reqGetAuctionGoodsList.type = _enAuctionType;
        reqGetAuctionGoodsList.count = SHOW_NUM;
        reqGetAuctionGoodsList.offset = offset;
		NetEngine.Instance.SendMsg<ReqGetAuctionGoodsList>((ushort)ClientCmd.CMD_REQ_GET_AUCTIONGOODS,reqGetAuctionGoodsList);
    }

    /// <summary>
    /// Requests the current actor's own listings, keyed by the actor uid.
    /// </summary>
    public void reqGetMyAuctionGoodsList()
    {
        ReqGetMyAuctionGoodsList reqGetMyAuctionGoodsList = new ReqGetMyAuctionGoodsList();
        reqGetMyAuctionGoodsList.uidActor = DmRuntimeData.Instance.GetActorUID();
        NetEngine.Instance.SendMsg<ReqGetMyAuctionGoodsList>((ushort)ClientCmd.CMD_REQ_GET_MYAUCTIONGOODS, reqGetMyAuctionGoodsList);
    }
    /// <summary>
    /// Formats a number of seconds as zero-padded hours and minutes, dropping leftover seconds.
    /// Example: 3725 gives hour 1 and minute 2, printed as 01 and 02. Hours do not wrap at 24, so
    /// 360000 prints as 100 hours.
    /// </summary>
    public string timeToString(int time)
    {
        string str = "00时00分";
        int hour = time / 3600;
        int minute = (time % 3600) / 60;
        string hour1 = string.Empty + hour;
        string minute1 = string.Empty + minute;
        if (hour < 10)
        {
            hour1 = "0" + hour1;
        }
        if (minute < 10)
        {
            minute1 = "0" + minute1;
        }
        str = hour1 + "时" + minute1 + "分";
        return str;
    }

    /// <summary>
    /// The previous button is hidden on tab 0; on other tabs it shows once the page start is past
    /// 0.
    /// </summary>
    public bool isShowPrivious()
    {
        if (_indexContentView ==0)
        {
            return false;
        }

        if (_indexShow > 0)
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Hidden on tab 0. Otherwise shown when a full page still fits within the loaded count,
    /// including a page ending exactly at _totalNum, which reqNextData turns into a server fetch.
    /// Example: _indexShow 0 gives true for _totalNum 5 and false for _totalNum 3.
    /// </summary>
    public bool isShowNext()
    {
        if (_indexContentView == 0)
        {
            return false;
        }

        if (_indexShow + SHOW_NUM <= _totalNum)
        {
            return true; 
        }

        return false;
    }
    /// <summary>
    /// Steps back only when a whole page lies before the start, so _indexShow never goes below 0,
    /// then redraws.
    /// </summary>
    public void reqPriviousData()
    {
        if (_indexShow >= SHOW_NUM)
        {
            _indexShow -= SHOW_NUM;
        }
        _auctionUI.updateContentView();
    }
    /// <summary>
    /// Refreshes _totalNum from the current tab's list and picks the matching type. If the current
    /// page ends exactly at the loaded count, it fetches the next page from the server at offset
    /// _totalNum and lets the reply advance the page. Otherwise the next page is already loaded, so
    /// it advances locally and redraws.
    /// </summary>
    public void reqNextData()
    {
        enAuctionType enType = enAuctionType.enAuctionType_All;
        if (_indexContentView == 0)
        {
            enType = enAuctionType.enAuctionType_All;
            _totalNum = _allGoodList.Count;
        }
        else if (_indexContentView == 1)
        {
            enType = enAuctionType.enAuctionType_Decorate;
            _totalNum = _decorateGoodList.Count;
        }
        else if (_indexContentView == 2)
        {
            enType = enAuctionType.enAuctionType_Equip;
            _totalNum = _equipGoodList.Count;
        }
        else if (_indexContentView == 3)
        {
            enType = enAuctionType.enAuctionType_Chip;
            _totalNum = _chipGoodList.Count;
        }
        else if (_indexContentView == 4)
        {
            enType = enAuctionType.enAuctionType_Other;
            _totalNum = _otherGoodList.Count;
        }

        // Example: with 10 loaded and _indexShow 5, 5 + 5 equals 10, so offset 10 is requested;
        // with _indexShow 0 the page moves to 5 at once.
        if (_indexShow + SHOW_NUM == _totalNum)
        {
            _isNext = true;
            reqGetAuctionGoodsList(enType, _totalNum);
        }
        else
        {
            _indexShow += SHOW_NUM;
            _auctionUI.updateContentView();
        }
    }

    /// <summary>
    /// Selecting a tab restarts paging, drops any pending next-page advance and recounts the tab's
    /// loaded entries.
    /// </summary>
    public void showIndex(int index)
    {
        _indexContentView = index;
        _indexShow = 0;
        _isNext = false ;
        getTotalNum();
    }

    /// <summary>
    /// Tab values outside 0..4 leave _totalNum unchanged.
    /// </summary>
    public void getTotalNum()
    {
        if (_indexContentView ==0)
        {
            _totalNum = _allGoodList.Count ;
        }
        else if(_indexContentView ==1)
        {
            _totalNum = _decorateGoodList.Count ;
        }
        else if (_indexContentView == 2)
        {
            _totalNum = _equipGoodList.Count;
        }
        else if (_indexContentView == 3)
        {
            _totalNum = _chipGoodList.Count ;
        }
        else if (_indexContentView == 4)
        {
            _totalNum = _otherGoodList.Count ;
        }
    }

    /// <summary>
    /// Filters the player's listings by template type with the same tab mapping as getBagList.
    /// Entries whose template lookup returns null are skipped on every tab, including tab 0.
    /// </summary>
    public List<AuctionGoodsInfo> getMyGoodListByIndex()
    {
        List<AuctionGoodsInfo> resultList = new List<AuctionGoodsInfo>();
        for (int i = 0;i < _myGoodList.Count;i ++)
        {
            STATIC_ITEM_INFO _templateInfo = BagManager.Instance.GetTemplateInfoById(_myGoodList[i].goodsID);
            if (_templateInfo == null)
            {
                continue;
            }
            if (_indexContentView == 0)
            {
                resultList.Add(_myGoodList[i]);
            }
            else if (_indexContentView == 1)
            {
                if (_templateInfo.type == 1)
                {
                    resultList.Add(_myGoodList[i]);
                }
            }
            else if (_indexContentView == 2)
            {
                if (_templateInfo.type == 2)
                {
                    resultList.Add(_myGoodList[i]);
                }
            }
            else if (_indexContentView == 3)
            {
                if (_templateInfo.type == 3 || _templateInfo.type == 4)
                {
                    resultList.Add(_myGoodList[i]);                
                }
            }
            else if (_indexContentView == 4)
            {
                if (_templateInfo.type == 5)
                {
                    resultList.Add(_myGoodList[i]);
                }
            }
        }
        return resultList;
    }
    /// <summary>
    /// Finds the first match in each of the five lists before removing, so an item held in both the
    /// All list and a category list leaves both. A list without the id is left unchanged.
    /// </summary>
    private void RemoveGoodsById(uint id)
    {
        var allGood =  _allGoodList.Where(o => o.id == id).FirstOrDefault();
        var decorateGood = _decorateGoodList.Where(o => o.id == id).FirstOrDefault();
        var equipt = _equipGoodList.Where(o => o.id == id).FirstOrDefault();
        var chipt = _chipGoodList.Where(o => o.id == id).FirstOrDefault();
        var other = _otherGoodList.Where(o => o.id == id).FirstOrDefault();

        if (allGood != null)
        {
            _allGoodList.Remove(allGood);
        }

        if (decorateGood != null)
        {
            _decorateGoodList.Remove(decorateGood);
        }

        if (equipt != null)
        {
            _equipGoodList.Remove(equipt);
        }

        if (chipt != null)
        {
            _chipGoodList.Remove(chipt);
        }

        if (other != null)
        {
            _otherGoodList.Remove(other);
        }
    }
    
}
