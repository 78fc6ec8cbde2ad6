/*
 * Keeps the client-side bag: item templates loaded from config, the player's owned items and the
 * number of open cells, exposed to Lua through SLua's CustomLuaClass attribute. init must run
 * first to build the template dictionary. Setup then wraps each server GoodsData in a BagData,
 * fills a list and a uid-keyed dictionary with the same objects, and registers for bag packets.
 * Server pushes then add, update or remove entries in both collections and raise BagEvent.UPDATE
 * for the UI. The remaining members are lookups over the list, tip placement maths for the bag UI,
 * guide helpers that add or remove a fixed item, and award icon and name mapping.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using rallavio;
using torvatra;
using ValnoZa;
using SLua;
using DG.Tweening;

[CustomLuaClass]
public class BagManager : EventDispatcher, IPacketReceiver
{
    #region 属性和字段

    //单例
    private static BagManager instance = null;

    //当前打开的单元格数量
    private int _openCellCount;

    //所有的物品模板数据，每个静态模板类型
    public List<STATIC_BUFFER_INFO> _bufferList = null;
    /// <summary>
    /// Type 3 templates gathered by init in config order, minus one excluded id.
    /// </summary>
    public List<STATIC_ITEM_INFO> skillItemTemplateList = new List<STATIC_ITEM_INFO>();
    /// <summary>
    /// Maps template id to template. It is null until init runs, so every lookup that indexes it
    /// throws a NullReferenceException before then.
    /// </summary>
    private Dictionary<int, STATIC_ITEM_INFO> _allItemTemplateDic = null;

    //背包的物品数据，装饰，装备，技能，功能，碎片（可以拥有多个相同类型的模板，用id识别区分）
    private List<BagData> _allItemDataList = null;

    //为了快速查找，用字典类型记录，这里记录的值和list里的值内存占用上是相同的，冗余的是key-value的结构占用
    private Dictionary<UInt64, BagData> _allItemDataDic = null;

    public BagData currentTipData;

    //出售弹窗的父节点
    public Transform parrentTranfrom;

    /// <summary>
    /// Set through setIndexModle. When it is 1, the tip view's sell button returns without opening
    /// the sell popup.
    /// </summary>
    public int _indexModle;

    //抛出当前打开的格数
    public int OpenCellCount
    {
        get { return _openCellCount; }
    }

    //抛出背包的数据列表，方便背包UI显示
    public List<BagData> allItemDataList
    {
        // Returns the live list, not a copy, so callers that add or remove entries directly bypass
        // the uid dictionary.
        get { return _allItemDataList; }
    }

    public Dictionary<int, STATIC_ITEM_INFO> allItemTemplateDic
    {
        get { return _allItemTemplateDic; }
    }

    public void setIndexModle(int index)
    {
        _indexModle = index;
    }

    #endregion

    //服务器消息处理
    void IPacketReceiver.onPacketArrived(ClientCmd cmd, Packet packet)
    {
        // Each case parses its own protobuf body with readPBBody. A command not listed here is
        // ignored.
        switch (cmd)
        {
            case ClientCmd.CMD_PUSH_PACKET_ADDGOODS:
                {
                    PushPacketAddGoods addGoods = packet.readPBBody<PushPacketAddGoods>();
                    BagData bTmp = new BagData();
                    // An unknown GoodsID throws KeyNotFoundException before anything is added. The
                    // packet's goods data goes through DmPBHelper.CopyToGoodsData into a new
                    // GoodsData rather than being stored as is.
                    bTmp.templateInfo = _allItemTemplateDic[addGoods.goodsData.GoodsID];
                    bTmp.goodsData = new GoodsData();
                    DmPBHelper.CopyToGoodsData(addGoods.goodsData, ref bTmp.goodsData);
                    // addNewItem gives the entry the next new mark and inserts it into both the
                    // list and the dictionary.
                    addNewItem(bTmp);
                    TriggerEvent(new BagEvent(BagEvent.UPDATE));
                    break;
                }
            case ClientCmd.CMD_PUSH_UPDATE_GOODS:
                {
                    UpdateGoodsData updateData = packet.readPBBody<UpdateGoodsData>();
                    // A uid not in the bag throws KeyNotFoundException. Only the bind and count
                    // properties are applied; any other PropID leaves the item unchanged but still
                    // raises UPDATE.
                    BagData bTmp = _allItemDataDic[updateData.Uid];
                    if (updateData.PropID == GoodsPropID.GoodsPropID_Bind)
                    {
                        bTmp.goodsData.binded = (int)updateData.PropValue;
                    }
                    else if (updateData.PropID == GoodsPropID.GoodsPropID_Number)
                    {
                        bTmp.goodsData.number = (int)updateData.PropValue;
                    }
                    TriggerEvent(new BagEvent(BagEvent.UPDATE));
                    break;
                }
            case ClientCmd.CMD_PUSH_PACKET_REMOVEGOODS:
                {
                    PushPacketRemoveGoods removeGoods = packet.readPBBody<PushPacketRemoveGoods>();
                    BagData bTmp = _allItemDataDic[removeGoods.UidGoods];
                    // Removes the entry from both collections so the list and the dictionary stay
                    // in step.
                    _allItemDataDic.Remove(removeGoods.UidGoods);
                    _allItemDataList.Remove(bTmp);
                    TriggerEvent(new BagEvent(BagEvent.UPDATE));
                    break;
                }
            case ClientCmd.CMD_RES_PACKET_SELL_GOODS:
                {
                    ResSellGoods sellRes = packet.readPBBody<ResSellGoods>();
                    // Only iRet 0 shows a one-second floating text; any other code is silent here.
                    if (sellRes.iRet == 0)
                    {
                        MoveTextManager.Instance.Add2DTextDefault("出售成功", 1f);
                    }
                    break;
                }
            case ClientCmd.CMD_RES_USE_GOODS:
                {
                    ResUseGoods useRes = packet.readPBBody<ResUseGoods>();
                    if (useRes.iRet == 0)
                    {
                        MoveTextManager.Instance.Add2DTextDefault("使用成功", 1f);
                    }
                    break;
                }
            case ClientCmd.CMD_PSH_UPDATE_PACKET:
                {
                    PshUpdatePacketData packetData = packet.readPBBody<PshUpdatePacketData>();
                    // A capacity push replaces the open cell count and raises CELL_OPEN_CHANGE
                    // instead of UPDATE.
                    _openCellCount = packetData.PacketCapacity;
                    TriggerEvent(new BagEvent(BagEvent.CELL_OPEN_CHANGE));
                    break;
                }
        }
    }

    /// <summary>
    /// 通过物品id获得拥有该物品的数据对象，这个方法只返回第一个遇到的物品背包数据
    /// </summary>
    /// <param name="itemId"></param>
    /// <returns></returns>
    public BagData GetBagDataById(int itemId)
    {
        BagData bagData = null;

        // Scans in list order, so with several stacks of one template the earliest wins. Items
        // added by addItemByGuide sit at index 0 and are found first. Returns null when nothing
        // matches.
        foreach (BagData bTmp in _allItemDataList)
        {
            if (bTmp.templateInfo.id == itemId)
            {
                bagData = bTmp;
                break;
            }
        }

        return bagData;
    }

    public int getBagIdByUid(UInt64 uid)
    {
        // Linear scan by uid. Returns the template item id, or 0 when no entry has that uid.
        foreach (BagData bTmp in _allItemDataList)
        {
            if (bTmp.goodsData.object_uid == uid)
            {
                return bTmp.goodsData.itemID;
            }
        }
        return 0;
    }

    public BagData getBagDataByUid(UInt64 uid)
    {
        // Same scan as getBagIdByUid, but returns the entry itself, or null.
        foreach (BagData bTmp in _allItemDataList)
        {
            if (bTmp.goodsData.object_uid == uid)
            {
                return bTmp;
            }
        }
        return null;
    }

    /// <summary>
    /// 断是否拥有某物品，根据物品id
    /// </summary>
    /// <param name="itemId"></param>
    /// <returns></returns>
    public bool IsItemOwnedById(int itemId)
    {
        return GetItemCountById(itemId) > 0;
    }

    /// <summary>
    /// 获取某物品的数量返回是0表示没有该物品
    /// </summary>
    /// <param name="itemId"></param>
    /// <returns></returns>
    public int GetItemCountById(int itemId)
    {
        int count = 0;
        // Adds up number over every stack with this template id. For example, stacks of 3 and 5
        // give 8; no match gives 0.
        foreach (BagData bTmp in _allItemDataList)
        {
            if (bTmp.templateInfo.id == itemId)
            {
                count += bTmp.goodsData.number;
            }
        }

        return count;
    }

    /// <summary>
    /// 获得静态物品物品数据
    /// </summary>
    /// <param name="itemId"></param>
    /// <returns></returns>
    public STATIC_ITEM_INFO GetTemplateInfoById(int itemId)
    {
		Debug.Log ("GetTemplateInfoById------------" + itemId);
        // Unlike the indexer used elsewhere, this returns null for an unknown id instead of
        // throwing. The dictionary must still exist, so init comes first.
        if (_allItemTemplateDic.ContainsKey(itemId))
        {
            return _allItemTemplateDic[itemId];
        }
        else
        {
            return null;
        }
    }

    #region 测试方法

    //临时创建测试数据接口
    public void TempTestDataCreate()
    {
    }

    //背包初始化，从服务器获取背包数据，上层调用
    public void Setup(DmActorPacketData bagData)
    {
        // A null argument returns before the collections are built and before any receiver is
        // registered, which leaves the bag lists null.
        if (bagData == null)
        {
            return;
        }

        _openCellCount = bagData.packetCapacity;

        // Both collections are rebuilt from scratch, so calling Setup again discards the previous
        // bag contents.
        _allItemDataList = new List<BagData>();
        _allItemDataDic = new Dictionary<UInt64, BagData>();

        List<GoodsData> goodsDataList = bagData.goods_list;

        foreach (GoodsData goodsData in goodsDataList)
        {
            BagData bTmp = new BagData();

            // Each goods item needs a template from init. An unknown itemID throws
            // KeyNotFoundException, and a repeated object_uid throws ArgumentException from
            // Dictionary.Add.
            bTmp.templateInfo = _allItemTemplateDic[goodsData.itemID];
            bTmp.goodsData = goodsData;

            _allItemDataList.Add(bTmp);
            _allItemDataDic.Add(bTmp.goodsData.object_uid, bTmp);
        }

        // Receivers are registered only after the collections exist, because every packet handler
        // indexes them.
        NetEngine net = NetEngine.Instance;
        net.addPacketReceiver(ClientCmd.CMD_PUSH_PACKET_ADDGOODS, this);
        net.addPacketReceiver(ClientCmd.CMD_PUSH_UPDATE_GOODS, this);
        net.addPacketReceiver(ClientCmd.CMD_PUSH_PACKET_REMOVEGOODS, this);
        net.addPacketReceiver(ClientCmd.CMD_RES_PACKET_SELL_GOODS, this);
        net.addPacketReceiver(ClientCmd.CMD_RES_USE_GOODS, this);
        net.addPacketReceiver(ClientCmd.CMD_PSH_UPDATE_PACKET, this);

        // Base data updates refresh the gold display of an open bag view through evenHandlerData.
        EventMgr.Instance.AddListener(RuntimeDataEventType.EVENT_RDET_ACTOR_BASEDATA_UPDATE, this, evenHandlerData);
    }

    //带类型参数的获取数据列表的接口，上层获取分类后数据列表方便显示
    public List<BagData> GetBagDataListByType(int type)
    {
        // Returns a new list on each call, holding the shared BagData objects in bag order.
        List<BagData> bList = new List<BagData>();

        foreach (BagData bTmp in _allItemDataList)
        {
            if (bTmp.templateInfo.type == type)
            {
                bList.Add(bTmp);
            }
        }

        return bList;
    }

    public List<BagData> GetBagDataListBySubType(int type, int subType)
    {
        // Keeps only entries that match both type and subType.
        List<BagData> bList = new List<BagData>();

        foreach (BagData bTmp in _allItemDataList)
        {
            if (bTmp.templateInfo.type == type && bTmp.templateInfo.subType == subType)
            {
                bList.Add(bTmp);
            }
        }

        return bList;
    }


    public Vector2 GetCenterPosition(Vector2 widthHeight)
    {
        //得到屏幕宽高
        int screenWidth = GameSetting.Instance.ScreenX;
        int screenHeight = GameSetting.Instance.ScreenY;

        // Offset that centres a box of the given size, with y negative going down the screen. For
        // example, a 1280×720 screen and a 300×400 box give (490, -160).
        return new Vector2((screenWidth - widthHeight.x) / 2f, -(screenHeight - widthHeight.y) / 2f);
    }

    /// <summary>
    /// Tries four placements around the cell in order: right of it aligned to its top, right
    /// aligned to its bottom, left aligned to its top, left aligned to its bottom. It returns the
    /// first whose box stays on screen, and each horizontal offset keeps a 3-unit gap from the
    /// cell.
    /// </summary>
    public Vector2 GetTipPosition(RectTransform cellRect, Vector2 widthHeight)
    {
        //得到屏幕宽高
        int screenWidth = GameSetting.Instance.ScreenX;
        int screenHeight = GameSetting.Instance.ScreenY;

        //物品格子的坐标
        Vector2 cellPosition = GetAbsolutePosition(cellRect);

        //预备四个方向布局
        //左上角
        int widthOne = (int)(cellPosition.x + (cellRect.rect.width - cellRect.rect.width * cellRect.pivot.x));
        // Top edge of the cell: y plus height*(1-pivot.y), with y negative going down the screen.
        int heightOne = (int)(cellPosition.y + (cellRect.rect.height - cellRect.rect.height * cellRect.pivot.y));

        // Example: a cell at absolute (100, -200), 80×80 with pivot 0.5, has right edge 140 and
        // top edge -160. A 300×400 tip on a 1280×720 screen passes 440 <= 1280 and 560 <= 720, so
        // the result is (143, -160).
        if (widthOne + widthHeight.x <= screenWidth && widthHeight.y - heightOne <= screenHeight)
        {
            return new Vector2(widthOne + 3, heightOne);
        }

        //左下角
        int widthTwo = widthOne;
        // Bottom edge of the cell. The check needs the tip, raised from there by its own height,
        // to stay at or below y 0, the screen's top.
        int heightTwo = (int)(heightOne - cellRect.rect.height);

        if (widthTwo + widthHeight.x <= screenWidth && widthHeight.y + heightTwo <= 0)
        {
            return new Vector2(widthTwo + 3, widthHeight.y + heightTwo);
        }

        //右上角
        int widthThree = (int)(widthOne - cellRect.rect.width);
        int heightThree = heightOne;

        // The cell's left edge minus the tip width must not pass x 0. The returned x puts the
        // tip's width plus 3 units to the left of the cell.
        if ((widthThree - widthHeight.x) >= 0 && (widthHeight.y - heightThree) <= screenHeight)
        {
            return new Vector2(widthThree - widthHeight.x - 3, heightThree);
        }
        //右下角
        int widthFour = (int)(widthOne - cellRect.rect.width);
        int heightFour = (int)(heightOne - cellRect.rect.height);

        if ((widthFour - widthHeight.x) >= 0 && (widthHeight.y + heightFour) <= 0)
        {
            return new Vector2(widthFour - widthHeight.x - 3, widthHeight.y + heightFour);
        }
        // If no placement fits, the first one is used even though it may run off screen.
        return new Vector2(widthOne + 3, heightOne);
    }

    private Vector2 GetAbsolutePosition(RectTransform childCell)
    {
        Vector2 childPos = childCell.anchoredPosition;
        RectTransform parentRect = childCell.parent as RectTransform;

        // Sums anchoredPosition up the parent chain but stops before the root transform, whose own
        // offset is left out. A parent that is not a RectTransform ends the walk.
        while (parentRect != null && parentRect.parent != null)
        {
            childPos += parentRect.anchoredPosition;
            parentRect = parentRect.parent as RectTransform;
        }
        return childPos;
    }

    //发使用物品请求
    public void SendUseBagItem(UInt64 uid)
    {
        ReqUseGoods req = new ReqUseGoods();
        req.uidGoods = uid;

        // Only sends the request; the reply is handled in the CMD_RES_USE_GOODS case.
        NetEngine.Instance.SendMsg<ReqUseGoods>((ushort)ClientCmd.CMD_REQ_USE_GOODS, req);
    }

    #endregion

    #region 对外属性和方法

    public static BagManager Instance
    {
        get
        {
            // Created lazily on first access. The instance is a plain object, not a scene
            // component.
            if (instance == null)
            {
                instance = new BagManager();
            }
            return instance;
        }
    }

    protected void addNewItem(BagData bag)
    {
        var bBag = bag;
        // indexNew is bumped before assignment, so new items get 1, 2, 3 and so on; 0 means not
        // new.
        bBag.newItemIndex = indexNew += 1;

        _allItemDataList.Add(bBag);
        _allItemDataDic.Add(bBag.goodsData.object_uid, bBag);
    }

    public int indexNew = 0;

    protected void removeNewItem(UInt64 id)
    {
        // Clears the new mark of one item. A uid not in the bag throws KeyNotFoundException.
        BagData bag = _allItemDataDic[id];
        bag.newItemIndex = 0;
    }

    public void onClickArrange()
    {
        // Clears every new mark, then raises UPDATE so the UI redraws.
        initNewIndex();
        TriggerEvent(new BagEvent(BagEvent.UPDATE));
    }

    public void initNewIndex()
    {
        foreach (BagData data in _allItemDataList)
        {
            data.newItemIndex = 0;
        }
    }

    public bool isShowRedPoint()
    {
        // Always false, so no red-dot indicator is driven from here.
        return false;
    }

    private void evenHandlerData(IEvent ievent)
    {
        int key = ievent.GetKey();

        if (key == RuntimeDataEventType.EVENT_RDET_ACTOR_BASEDATA_UPDATE)
        {
            // Only reaches an active object carrying this tag; when there is none, nothing
            // happens.
            GameObject gameObj = GameObject.FindGameObjectWithTag("BagMainView");
            if (gameObj)
            {
                gameObj.GetComponent<BagMainView>().updateGold();
            }
        }
    }
    #endregion
    #region 模板初始化
    public void init()
    {
        _allItemTemplateDic = new Dictionary<int, STATIC_ITEM_INFO>();
        // Loads the item config table by name and indexes it by id. A repeated id throws
        // ArgumentException from Dictionary.Add. init must run before Setup and before any packet
        // arrives.
        List<STATIC_ITEM_INFO> itemList = DataManager.Instance.ReadOneDataConfig<STATIC_ITEM_INFO_ARRAY>("rallavio_item").items;
        foreach (STATIC_ITEM_INFO item in itemList)
        {
            _allItemTemplateDic.Add(item.id, item);
            // Type 3 templates go into skillItemTemplateList, except id 301010. The list is not
            // cleared here, so each call appends again.
            if (item.type == 3)
            {
                //技能不给显示711假技能显示
                if (item.id != 301010)
                {
                    skillItemTemplateList.Add(item);
                }

            }
        }
        // Buffer templates feed IsBuffer, which the tip view uses to enable its use button.
        _bufferList = DataManager.Instance.ReadOneDataConfig<STATIC_BUFFER_INFO_ARRAY>("rallavio_buffer").items;
    }
    public string getTypeName(int type)
    {
        //		装饰=1、装备=2、技能道具=3、功能道具=4、碎片=5
        if (type == 1)
        {
            return "装饰";
        }
        else if (type == 2)
        {
            return "装备";
        }
        else if (type == 3)
        {
            return "技能道具";
        }
        else if (type == 4)
        {
            return "功能道具";
        }
        else if (type == 5)
        {
            return "碎片";
        }
        // Any type outside 1 to 5 gets the same name as type 1.
        return "装饰";

    }

    public GameObject getShowItemTipObj()
    {
        return AssetLoader.Instance.purePrefab("Prefabs/ModulePrefabs/Bag/ItemTip");
    }
    public BagMainView bagUI;
	public void updateBagUI(){
		if(bagUI != null){
			// Re-runs the view's button handler with its current index, which redraws the open
			// tab.
			bagUI.BtnClickHandler (bagUI._curIndex);
		}
	}
    public void openBagUI()
    {
        UIManager.Instance.push("Bag", "Prefabs/ModulePrefabs/Bag/BagUI", null);
    }
    /**
	 * 是否在buffer列表中
	 * 
	 * */
    public bool IsBuffer(int itemId)
    {
        bool isBuffer = false;

        // Linear scan of the buffer templates by id. Before init, _bufferList is null and this
        // throws.
        for (int i = 0; i < _bufferList.Count; i++)
        {

            if (itemId == _bufferList[i].id)
            {
                isBuffer = true;
                break;
            }
        }
        return isBuffer;
    }

    public void addItemByGuide(int itemid = 204004, int type = 2, UInt64 uid = 10993409434)
    {
        BagData bag = new BagData();
        // Builds a guide-only item without a server packet. The type is written onto the template
        // object shared in _allItemTemplateDic, so every later lookup of that id sees it. The item
        // goes to index 0 of the list with no new mark and raises no UPDATE. A uid that is already
        // present throws ArgumentException.
        bag.templateInfo = _allItemTemplateDic[itemid];
        bag.templateInfo.type = type;
        bag.goodsData = new GoodsData();
        bag.goodsData.binded = 0;
        bag.goodsData.itemID = itemid;
        bag.goodsData.number = 1;
        bag.goodsData.object_uid = uid;
        _allItemDataList.Insert(0, bag);
        _allItemDataDic.Add(bag.goodsData.object_uid, bag);
    }

    //引导删除装备
    public void removeItemByGuide(UInt64 id = 10993409434)
    {
        // Does nothing when the uid is absent. Otherwise it removes the entry from both
        // collections without raising UPDATE.
        BagData bag = getBagDataByUid(id);

        if (bag == null)
            return;

        _allItemDataDic.Remove(id);
        _allItemDataList.Remove(bag);

    }
    #endregion

    #region 根据type显示奖励内容的图片

    /// <summary>
    /// 根据奖励类型，装配相应的icon
    /// </summary>
    /// <param name="type"></param>
    public Sprite GetImageInAwardType(int type, string spriteName = "")
    {
        // Every sprite comes from Icon_01. Types 5 to 9 and 15 use the caller's spriteName; types
        // 10, 11, 13, 16 and any unknown type share awardIcon_99; the rest map to their own fixed
        // name.
        Sprite sp;
        if (type == 1)
        {
            sp = IconManager.Instance.LoadIcon("Icon_01", "awardIcon_01");
        }
        else if (type == 2)
        {
            sp = IconManager.Instance.LoadIcon("Icon_01", "awardIcon_02");
        }
        else if (type == 3)
        {
            sp = IconManager.Instance.LoadIcon("Icon_01", "awardIcon_03");
        }
        else if (type == 4)
        {
            sp = IconManager.Instance.LoadIcon("Icon_01", "awardIcon_04");
        }
        else if (type == 5)
        {
            sp = IconManager.Instance.LoadIcon("Icon_01", spriteName);
        }
        else if (type == 6)
        {
            sp = IconManager.Instance.LoadIcon("Icon_01", spriteName);
        }
        else if (type == 7)
        {
            sp = IconManager.Instance.LoadIcon("Icon_01", spriteName);
        }
        else if (type == 8)
        {
            sp = IconManager.Instance.LoadIcon("Icon_01", spriteName);
        }
        else if (type == 9)
        {
            sp = IconManager.Instance.LoadIcon("Icon_01", spriteName);
        }
        else if (type == 10)
        {
            sp = IconManager.Instance.LoadIcon("Icon_01", "awardIcon_99");
        }
        else if (type == 11)
        {
            sp = IconManager.Instance.LoadIcon("Icon_01", "awardIcon_99");
        }
        else if (type == 12)
        {
            sp = IconManager.Instance.LoadIcon("Icon_01", "awardIcon_12");
        }
        else if (type == 13)
        {
            sp = IconManager.Instance.LoadIcon("Icon_01", "awardIcon_99");
        }
        else if (type == 14)
        {
            sp = IconManager.Instance.LoadIcon("Icon_01", "awardIcon_14");
        }
        else if (type == 15)
        {
            sp = IconManager.Instance.LoadIcon("Icon_01", spriteName);
        }
        else if (type == 16)
        {
            sp = IconManager.Instance.LoadIcon("Icon_01", "awardIcon_99");
        }else if (type == 17)
        {
            sp = IconManager.Instance.LoadIcon("Icon_01", "awardIcon_17");
        }
        else if (type == 18)
        {
            sp = IconManager.Instance.LoadIcon("Icon_01", "awardIcon_18");
        }
        else
        {
            sp = IconManager.Instance.LoadIcon("Icon_01", "awardIcon_99");
        }
        return sp;
    }
    /// <summary>
    /// 根据奖励类型，解析相应的string资源
    /// </summary>
    /// <param name="type"></param>
    /// <returns></returns>
    public string PaseAwardName(ClientAwardInfo award)
    {
        string str;
        // Award types not listed here give an empty string.
        switch (award.type)
        {
            case ClientAwardInfo.enAwardType.enAwardType_Gold:
                str = "金币";
                break;
            case ClientAwardInfo.enAwardType.enAwardType_Exp:
                str = "经验";
                break;
            case ClientAwardInfo.enAwardType.enAwardType_Vitality:
                str = "活跃度";
                break;
            case ClientAwardInfo.enAwardType.enAwardType_Learning:
                str = "知识点";
                break;
            case ClientAwardInfo.enAwardType.enAwardType_Score:
                str = "积分";
                break;
            case ClientAwardInfo.enAwardType.enAwardType_Diamond:
                str = "钻石";
                break;
            case ClientAwardInfo.enAwardType.enAwardType_Contribution:
                str = "贡献点";
                break;
            case ClientAwardInfo.enAwardType.enAwardType_Honor:
                str = "荣誉点";
                break;
            case ClientAwardInfo.enAwardType.enAwardType_Boom:
                str = "繁荣度";
                break;
            case ClientAwardInfo.enAwardType.enAwardType_Achievement:
                str = "成就点";
                break;
            case ClientAwardInfo.enAwardType.enAwardType_Power:
                str = "体力值";
                break;
            default:
                str = string.Empty;
                break;
        }
        return str;
    }
    #endregion
}
