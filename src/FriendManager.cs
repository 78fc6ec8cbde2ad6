/*
 * Keeps the client side of the friend system: the friend list, recommended players, incoming
 * friend requests and invite codes. UI calls such as ReqChangeType, PreviousOrNext and
 * RecommendNewBatch serve pages from per-type CacheFriendModule dictionaries keyed by page index,
 * or send a NetEngine request. onPacketArrived stores each reply under the current curPageIndex
 * and tells listeners through GameEvent 160001, or 160002 when the result is empty. Push packets
 * clear the affected cache so the next view fetches again. A separate background fetch fills
 * MyFriendList, which is joined with the online uid list for MyFriendListOnline. askFriendsCount
 * drives red point 1005.
 */
using UnityEngine;
using System.Collections.Generic;
using torvatra;
using ValnoZa;
using System.Linq;

/// <summary>
/// Integer codes for the friend tabs. None is used only by ClearCache, where it means clear both
/// the List and Ask caches.
/// </summary>
public class FriendType
{
    public const int None = -1;
    public const int List = 0;
    public const int Recommend = 1;
    public const int Ask = 2;
    public const int Invite = 3;
}

/// <summary>
/// Cached pages of one tab. A pageCount of 0 means nothing is cached, and ReqChangeType then
/// fetches from the server.
/// </summary>
public class CacheFriendModule
{
    public int pageCount;   //总页数
    /// <summary>
    /// Keys are zero-based page indices, and each value is the list from the first reply for that
    /// page.
    /// </summary>
    public Dictionary<int, List<FriendInfo>> cache;     //缓存

    public CacheFriendModule()
    {
        pageCount = 0;
        cache = new Dictionary<int, List<FriendInfo>>();
    }

    //清空
    public void Clear()
    {
        pageCount = 0;
        cache.Clear();
    }

}

/// <summary>
/// Payload of event 160001. IsPresioue and IsNext tell the view whether earlier or later pages
/// exist, and they are set only for List and Ask.
/// </summary>
public class FriendEventData
{
    public bool IsPresioue;
    public bool IsNext;
    public List<FriendInfo> listData;
}

public class FriendManager : EventDispatcher, IPacketReceiver
{

    /// <summary>
    /// Page size for the List and Ask tabs. Recommend batches use a fixed 5.
    /// </summary>
    private const int pageCapacity = 20;       //分页大小

    private static FriendManager _instance = null;

    //单例
    public static FriendManager Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new FriendManager();
            }

            return _instance;
        }
    }

    #region 数据区

    public bool isFriendUIOpen = false;     //标志当前UI是否已打开

    /// <summary>
    /// Set by ReqSaveFriendList. While it is set, the next CMD_RES_GET_FRIENDLIST reply is treated
    /// as the background fetch, not as a page.
    /// </summary>
    private bool isOnlySaveFriendList = false;     //标志是否只是保存当前好友列表数据

    private int currentFriendType;    //当前好友类型
    /// <summary>
    /// Index of the page shown on the current tab. Replies are stored under whatever value it holds
    /// when they arrive.
    /// </summary>
    private int curPageIndex = 0;   //当前页码
    /// <summary>
    /// Page or batch count of the current tab. It is 0 until a reply arrives, which blocks
    /// RecommendNewBatch.
    /// </summary>
    private int curPageCount = 0;   //总页数
    public bool isOpenXin = false;     //标志小新弹窗是否已打开

    public int askFriendsCount = 0;     //加好友请求数量

    //我的好友列表

    public List<FriendInfo> MyFriendList = new List<FriendInfo>();           //好友列表

    /// <summary>
    /// Replaced as a whole by each CMD_RES_GET_UIDLIST_ONLINE reply.
    /// </summary>
    private List<ulong> MyFriendUidOnlineList = new List<ulong>();     //在线好友列表

    private CacheFriendModule cacheFriendList = new CacheFriendModule();       //缓存对象

    private CacheFriendModule cacheRecommend = new CacheFriendModule();        //推荐好友

    private CacheFriendModule cacheAsk = new CacheFriendModule();       //加好友请求

    /// <summary>
    /// A new instance is created when a page first enters its cache. RefreshContent fills it, so it
    /// must exist before RefreshContent runs for that tab.
    /// </summary>
    private FriendEventData ListEventData;

    private FriendEventData RecommendEventData;

    private FriendEventData AskEventData;

    /// <summary>
    /// Rebuilt on each read of MyFriendListOnline.
    /// </summary>
    private List<FriendInfo> _myFriendListOnline = new List<FriendInfo>();

    #endregion

    private FriendManager() { }

    //开启消息监听
    public void SetupNetListen()
    {
        NetEngine netEngine = NetEngine.Instance;
        netEngine.addPacketReceiver(ClientCmd.CMD_RES_GET_FRIENDLIST, this);
        netEngine.addPacketReceiver(ClientCmd.CMD_RES_GET_RECOMMEND_FRIENDLIST, this);
        netEngine.addPacketReceiver(ClientCmd.CMD_RES_GET_ASK_FRIENDLIST, this);
        netEngine.addPacketReceiver(ClientCmd.CMD_RES_GET_INVITECODE, this);
        netEngine.addPacketReceiver(ClientCmd.CMD_RES_BIND_INVITECODE, this);
        netEngine.addPacketReceiver(ClientCmd.CMD_RES_SEARCH_FRIENDLIST, this);
        netEngine.addPacketReceiver(ClientCmd.CMD_RES_ADD_FRIENDAPPLY, this);
        netEngine.addPacketReceiver(ClientCmd.CMD_PSH_ADD_FRIENDAPPLY, this);

        netEngine.addPacketReceiver(ClientCmd.CMD_RES_AGREE_ADD_FRIEND, this);
        netEngine.addPacketReceiver(ClientCmd.CMD_PSH_ADD_FRIEND, this);
        netEngine.addPacketReceiver(ClientCmd.CMD_RES_REFUSE_ADD_FRIEND, this);

        netEngine.addPacketReceiver(ClientCmd.CMD_RES_REMOVE_FRIEND, this);
        netEngine.addPacketReceiver(ClientCmd.CMD_PSH_REMOVE_FRIEND, this);

        netEngine.addPacketReceiver(ClientCmd.CMD_RES_GET_UIDLIST_ONLINE, this);

        ReqSaveFriendList();
    }

    //好友列表中在线的数据
    public void ReqRefreshOnlineList()
    {
        ReqGetUidListOnline req = new ReqGetUidListOnline();
        // The reply replaces MyFriendUidOnlineList and fires the custom event.
        NetEngine.Instance.SendMsg((ushort)ClientCmd.CMD_REQ_GET_UIDLIST_ONLINE, req);
    }

    //保存好友列表
    public void ReqSaveFriendList()
    {
        // Skipped while the friend UI is open, so the flag cannot take over a page reply the UI is
        // waiting for.
        if (isFriendUIOpen)
            return;

        isOnlySaveFriendList = true;

        ReqGetFriendList req = new ReqGetFriendList();
        req.offset = 0;
        // One request for up to 200 friends at offset 0, with no paging.
        req.count = 200;
        NetEngine.Instance.SendMsg((ushort)ClientCmd.CMD_REQ_GET_FRIENDLIST, req);
    }

    //按类型请求数据
    public void ReqChangeType(int type)
    {
        currentFriendType = type;
        // Every tab change starts at page 0. A cached tab is shown from page 0 without a request.
        curPageIndex = 0;
        switch (type)
        {
            case FriendType.List:
                if (cacheFriendList.pageCount > 0)
                {
                    curPageCount = cacheFriendList.pageCount;
                    RefreshContent();   //从缓存中取 
                    return;
                }
                break;

            case FriendType.Recommend:
                if (cacheRecommend.pageCount > 0)
                {
                    curPageCount = cacheRecommend.pageCount;
                    RefreshContent();   //从缓存中取
                    return;
                }
                break;

            case FriendType.Ask:
                if (cacheAsk.pageCount > 0)
                {
                    curPageCount = cacheAsk.pageCount;
                    RefreshContent();   //从缓存中取
                    return;
                }
                break;
        }

        //没有缓存
        curPageCount = 0;
        switch (type)
        {
            case FriendType.List:   //已添加列表

                ReqGetFriendList reqList = new ReqGetFriendList();
                reqList.offset = 0;
                reqList.count = pageCapacity;
                NetEngine.Instance.SendMsg((ushort)ClientCmd.CMD_REQ_GET_FRIENDLIST, reqList);

                break;

            case FriendType.Recommend:

                ReqGetRecommendFriendList reqRecommend = new ReqGetRecommendFriendList();
                reqRecommend.offset = 0;
                // Recommended players come in batches of 5.
                reqRecommend.count = 5;
                NetEngine.Instance.SendMsg((ushort)ClientCmd.CMD_REQ_GET_RECOMMEND_FRIENDLIST, reqRecommend);

                break;

            case FriendType.Ask:

                ReqGetAskFriendList reqAsk = new ReqGetAskFriendList();
                reqAsk.offset = 0;
                reqAsk.count = pageCapacity;
                NetEngine.Instance.SendMsg((ushort)ClientCmd.CMD_REQ_GET_ASK_FRIENDLIST, reqAsk);

                break;

            case FriendType.Invite:

                ReqGetInviteCode req = new ReqGetInviteCode();
                req.uidActor = DmRuntimeData.Instance.GetActorUID();
                NetEngine.Instance.SendMsg((ushort)ClientCmd.CMD_REQ_GET_INVITECODE, req);

                break;
        }
    }

    #region 外部调用接口

    //翻页
    public void PreviousOrNext(bool IsNext)
    {
        // Plays audio 52, then moves one page. Nothing here checks the upper bound, so the view
        // depends on the IsNext flag.
        AudioManager.Instance.playMusicByID(52);
        if (IsNext)
        {
            curPageIndex++;
        }
        else
        {
            curPageIndex--;
        }
        ReqGetContentWithIndex();
    }

    //请求当前下标下的数据
    private void ReqGetContentWithIndex()
    {
        // A negative index returns here without a request or a refresh.
        if (curPageIndex < 0)
            return;

        //是否有缓存
        switch (currentFriendType)
        {
            case FriendType.List:
                if (cacheFriendList.cache.ContainsKey(curPageIndex))
                {
                    RefreshContent();
                    return;
                }
                break;

            case FriendType.Ask:
                if (cacheAsk.cache.ContainsKey(curPageIndex))
                {
                    RefreshContent();
                    return;
                }
                break;
        }

        //请求
        switch (currentFriendType)
        {
            case FriendType.List:   //已添加列表

                ReqGetFriendList reqList = new ReqGetFriendList();
                // Offset is page index times 20, so page 2 asks for entries 40 to 59.
                reqList.offset = curPageIndex * pageCapacity;
                reqList.count = pageCapacity;
                NetEngine.Instance.SendMsg((ushort)ClientCmd.CMD_REQ_GET_FRIENDLIST, reqList);
                break;

            case FriendType.Ask:    //请求列表

                ReqGetAskFriendList reqAsk = new ReqGetAskFriendList();
                reqAsk.offset = curPageIndex * pageCapacity;
                reqAsk.count = pageCapacity;
                NetEngine.Instance.SendMsg((ushort)ClientCmd.CMD_REQ_GET_ASK_FRIENDLIST, reqAsk);
                break;
        }
    }

    //推荐好友刷新一批
    public void RecommendNewBatch()
    {
        // Shows the next batch of recommendations, cycling once every batch is cached.
        if (currentFriendType != FriendType.Recommend || curPageCount == 0)
            return;

        curPageIndex++;

        // While fewer batches are cached than exist, the next batch is fetched at index times 5.
        // With 3 batches and indices 0 and 1 cached, index 2 is requested.
        if (curPageCount != cacheRecommend.cache.Count)
        {
            ReqGetRecommendFriendList reqRecommend = new ReqGetRecommendFriendList();
            reqRecommend.offset = curPageIndex * 5;
            reqRecommend.count = 5;
            NetEngine.Instance.SendMsg((ushort)ClientCmd.CMD_REQ_GET_RECOMMEND_FRIENDLIST, reqRecommend);
        }
        else
        {
            // Once all batches are cached, the index wraps. With 3 batches, moving to index 3
            // returns to 0 and is served from cache.
            curPageIndex = curPageIndex == curPageCount ? 0 : curPageIndex;

            GameEvent evt = new GameEvent(160001, this);
            evt.intData = FriendType.Recommend;

            // Raises event 160001 directly with the cached batch instead of going through
            // RefreshContent.
            RecommendEventData.listData = cacheRecommend.cache[curPageIndex];

            evt.data = RecommendEventData;
            TriggerEvent(evt);
        }
    }

    //推荐搜索
    public void RecommendSearch(string name)
    {
        // The reply is shown directly and never cached.
        ReqSearchFriend req = new ReqSearchFriend();
        req.ActorName = name;
        NetEngine.Instance.SendMsg((ushort)ClientCmd.CMD_REQ_SEARCH_FRIENDLIST, req);
    }

    //请求列表全部同意
    public void AskAllAgree()
    {
        // Accepts only the requests on the page being shown. Nothing is sent when that page is
        // not in cacheAsk.
        if (currentFriendType == FriendType.Ask)
        {
            if (cacheAsk.cache.ContainsKey(curPageIndex) && cacheAsk.cache[curPageIndex].Count > 0)
            {
                ReqAgreeAddFriend req = new ReqAgreeAddFriend();
                // Every uid on the shown page goes into one request.
                foreach (var item in cacheAsk.cache[curPageIndex])
                {
                    req.uidFriendList.Add(item.uidFriend);
                }
                NetEngine.Instance.SendMsg((ushort)ClientCmd.CMD_REQ_AGREE_ADD_FRIEND, req);
            }
        }
    }

    //邀请码绑定
    public void InviteBindCode(int code)
    {
        // An OK reply reloads the Invite tab.
        ReqBindInviteCode req = new ReqBindInviteCode();
        req.BindedInviteCode = code;
        NetEngine.Instance.SendMsg((ushort)ClientCmd.CMD_REQ_BIND_INVITECODE, req);
    }

    #endregion

    //消息分发
    public void onPacketArrived(ClientCmd cmd, Packet packet)
    {
        switch (cmd)
        {
            #region 列表
            case ClientCmd.CMD_RES_GET_FRIENDLIST:

                // Used for both the background full fetch and page requests, so
                // isOnlySaveFriendList decides which one this is.
                ResGetFriendList resList = packet.readPBBody<ResGetFriendList>();

                //只是为了保存好友信息，则没有UI相关操作
                if (isOnlySaveFriendList)
                {
                    // The saved list is replaced, and the flag is cleared so the next reply counts
                    // as a page.
                    MyFriendList.Clear();
                    MyFriendList.AddRange(resList.FriendList);
                    isOnlySaveFriendList = false;
                    return;
                }

                // A reply for a tab left while it was in flight is dropped.
                if (currentFriendType != FriendType.List)
                    return;

                // An empty result raises 160002 and caches nothing, so pageCount stays 0 and the
                // next visit fetches again.
                if (resList.AllCount == 0)
                {
                    ClearContent();
                    return;
                }

                // Only the first reply for a page index is kept. The page count is ceil(AllCount /
                // 20), so 45 friends give 3 pages.
                if (!cacheFriendList.cache.ContainsKey(curPageIndex))
                {
                    curPageCount = cacheFriendList.pageCount = Mathf.CeilToInt(resList.AllCount / (float)pageCapacity);
                    cacheFriendList.cache.Add(curPageIndex, resList.FriendList);
                    ListEventData = new FriendEventData();
                }

                RefreshContent();

                break;


            case ClientCmd.CMD_RES_GET_RECOMMEND_FRIENDLIST:
                ResGetRecommendFriendList resRecommend = packet.readPBBody<ResGetRecommendFriendList>();
                // Replies for another tab are dropped.
                if (currentFriendType != FriendType.Recommend)
                    return;

                if (resRecommend.AllCount == 0)
                {
                    ClearContent();
                    return;
                }

                if (!cacheRecommend.cache.ContainsKey(curPageIndex))
                {
                    // Batch count is ceil(AllCount / 5), so 12 recommended players give 3 batches.
                    curPageCount = cacheRecommend.pageCount = Mathf.CeilToInt(resRecommend.AllCount / (float)5);
                    cacheRecommend.cache.Add(curPageIndex, resRecommend.FriendList);
                    RecommendEventData = new FriendEventData();
                }

                RefreshContent();

                break;

            case ClientCmd.CMD_RES_SEARCH_FRIENDLIST:

                ResSearchFriend resRecSearch = packet.readPBBody<ResSearchFriend>();
                // Search results are not checked against the current tab. An empty result clears
                // the view like other empty replies.
                if (resRecSearch.AllCount == 0)
                {
                    ClearContent();
                    return;
                }

                GameEvent evt = new GameEvent(160001, this);
                evt.intData = FriendType.Recommend;
                evt.data = new FriendEventData { listData = resRecSearch.FriendList };
                TriggerEvent(evt);
                break;
            #endregion

            #region 请求列表
            case ClientCmd.CMD_RES_GET_ASK_FRIENDLIST:

                ResGetAskFriendList resAsk = packet.readPBBody<ResGetAskFriendList>();

                //在好友主界面外 ，只统计数量
                if (!isFriendUIOpen || currentFriendType != FriendType.Ask)
                {
                    askFriendsCount = resAsk.AllCount;
                    CheckMainCityFriendIcon();
                    return;
                }

                //在好友主界面内

                if (resAsk.AllCount == 0)
                {
                    ClearContent();
                    return;
                }

                if (!cacheAsk.cache.ContainsKey(curPageIndex))
                {
                    // Same page count as the list: 41 requests give 3 pages.
                    curPageCount = cacheAsk.pageCount = Mathf.CeilToInt(resAsk.AllCount / (float)pageCapacity);
                    cacheAsk.cache.Add(curPageIndex, resAsk.FriendList);
                    AskEventData = new FriendEventData();
                }

                RefreshContent();
                break;

            case ClientCmd.CMD_RES_ADD_FRIENDAPPLY:

                ResAddFriendApply resSendAsk = packet.readPBBody<ResAddFriendApply>();
                switch (resSendAsk.iRet)
                {
                    case ResAddFriendApply.enRetCode.enRetCode_OK:
                        MoveTextManager.Instance.Add2DTextDefault("申请成功！", 1.0f);
                        break;
                    case ResAddFriendApply.enRetCode.enRetCode_Fail:
                        MoveTextManager.Instance.Add2DTextDefault("申请失败！", 1.0f);
                        break;

                    case ResAddFriendApply.enRetCode.enRetCode_FailHaveApply:
                        MoveTextManager.Instance.Add2DTextDefault("重复申请！", 1.0f);
                        break;

                    case ResAddFriendApply.enRetCode.enRetCode_FailIsFriend:
                        MoveTextManager.Instance.Add2DTextDefault("已经是好友了！", 1.0f);
                        break;

                    case ResAddFriendApply.enRetCode.enRetCode_FailFriendNumLimit:
                        MoveTextManager.Instance.Add2DTextDefault("已达到最大好友数限制！", 1.0f);
                        break;
                }

                break;

            case ClientCmd.CMD_PSH_ADD_FRIENDAPPLY:

                // A new incoming request drops the Ask cache without refetching. The counter goes
                // up by one and the open FriendUI's red point follows the main menu's.
                ClearCache(FriendType.Ask);
                askFriendsCount++;
                CheckMainCityFriendIcon();
                if (FriendUI.currentFriendUI != null)
                {
                    FriendUI.currentFriendUI.redPoint.SetActive(MainMenuNewManager.Instance.IsDisPlayRedPointById(1005));
                }
                break;

            case ClientCmd.CMD_RES_AGREE_ADD_FRIEND:

                ResAgreeAddFriend resAsk2 = packet.readPBBody<ResAgreeAddFriend>();

                // An empty accepted list changes nothing. Otherwise both caches are dropped and
                // the Ask tab reloads if shown, and the counter drops by one per reply.
                if (resAsk2.uidFriendListOk.Count > 0)
                {
                    ClearCache(FriendType.None, true);
                    askFriendsCount--;
                    CheckMainCityFriendIcon();
                    if (FriendUI.currentFriendUI != null)
                    {
                        FriendUI.currentFriendUI.redPoint.SetActive(MainMenuNewManager.Instance.IsDisPlayRedPointById(1005));
                    }
                    MoveTextManager.Instance.Add2DTextDefault("添加好友成功！", 1.0f);
                }

                break;

            case ClientCmd.CMD_PSH_ADD_FRIEND:

                // A new friend invalidates the paged list and refreshes MyFriendList, though the
                // refresh is skipped while the friend UI is open.
                ClearCache(FriendType.List);
                ReqSaveFriendList();
                //添加好友成功
                break;

            case ClientCmd.CMD_RES_REFUSE_ADD_FRIEND:

                ResRefuseAddFriend refuseAsk = packet.readPBBody<ResRefuseAddFriend>();
                switch (refuseAsk.iRet)
                {
                    case ResRefuseAddFriend.enRetCode.enRetCode_OK:
                        // A refused request drops the Ask cache and reloads it if that tab is
                        // shown.
                        ClearCache(FriendType.Ask, true);
                        askFriendsCount--;
                        CheckMainCityFriendIcon();
                        if (FriendUI.currentFriendUI != null)
                        {
                            FriendUI.currentFriendUI.redPoint.SetActive(MainMenuNewManager.Instance.IsDisPlayRedPointById(1005));
                        }
                        break;

                    case ResRefuseAddFriend.enRetCode.enRetCode_Fail:
                        MoveTextManager.Instance.Add2DTextDefault("无效的操作！", 1.0f);
                        break;
                }


                break;
            #endregion

            #region 删除好友

            case ClientCmd.CMD_RES_REMOVE_FRIEND:

                ResRemoveFriend removeFriend = packet.readPBBody<ResRemoveFriend>();

                switch (removeFriend.iRet)
                {
                    case ResRemoveFriend.enRetCode.enRetCode_OK:
                        // A removal reloads the List tab if shown. The push below only drops the
                        // cache.
                        ClearCache(FriendType.List, true);
                        break;

                    case ResRemoveFriend.enRetCode.enRetCode_Fail:
                        MoveTextManager.Instance.Add2DTextDefault("删除失败！", 1.0f);
                        break;
                }

                break;

            case ClientCmd.CMD_PSH_REMOVE_FRIEND:
                ClearCache(FriendType.List);
                break;
            #endregion

            #region 邀请码
            case ClientCmd.CMD_RES_GET_INVITECODE:
                ResGetInviteCode code = packet.readPBBody<ResGetInviteCode>();
                // The code reaches the view only through RefreshContent's Invite case, so it
                // depends on currentFriendType still being Invite.
                RefreshContent(code);
                break;

            case ClientCmd.CMD_RES_BIND_INVITECODE:
                ResBindInviteCode bind = packet.readPBBody<ResBindInviteCode>();
                switch (bind.iRet)
                {
                    case ResBindInviteCode.enRetCode.enRetCode_OK:
                        ReqChangeType(FriendType.Invite);
                        MoveTextManager.Instance.Add2DTextDefault("绑定成功！", 1.0f);
                        break;

                    case ResBindInviteCode.enRetCode.enRetCode_Fail:
                        MoveTextManager.Instance.Add2DTextDefault("绑定失败！", 1.0f);
                        break;

                    case ResBindInviteCode.enRetCode.enRetCode_FailBinded:
                        MoveTextManager.Instance.Add2DTextDefault("已绑定过一个邀请码了！", 1.0f);
                        break;

                    case ResBindInviteCode.enRetCode.enRetCode_FailErrorCode:
                        MoveTextManager.Instance.Add2DTextDefault("错误的邀请码！", 1.0f);
                        break;

                    case ResBindInviteCode.enRetCode.enRetCode_FailLevelLimit:
                        MoveTextManager.Instance.Add2DTextDefault("等级未达到要求！", 1.0f);
                        break;
                }

                break;

            #endregion

            #region 在线状态

            //查找uid列表中当前在线的uid
            case ClientCmd.CMD_RES_GET_UIDLIST_ONLINE:

                ResGetUidListOnline resOnline = packet.readPBBody<ResGetUidListOnline>();
                MyFriendUidOnlineList = resOnline.uidFriend;
                // Listeners registered with CustomEventHandler can now rebuild from
                // MyFriendListOnline.
                CustomEventHandler.ExecuteCustomEvent();
                break;
            #endregion
        }
    }

    /// <summary>
    /// Builds event 160001 for the current tab from the cache at curPageIndex. The page and that
    /// tab's event data object must already exist.
    /// </summary>
    void RefreshContent(ProtoBuf.IExtensible content = null)
    {

        GameEvent evt = new GameEvent(160001, this);

        switch (currentFriendType)
        {
            case FriendType.List:
                evt.intData = FriendType.List;

                // With 3 pages, index 0 gives previous false and next true, and index 2 gives
                // previous true and next false.
                ListEventData.IsPresioue = curPageIndex > 0;
                ListEventData.IsNext = curPageIndex < curPageCount - 1;
                ListEventData.listData = cacheFriendList.cache[curPageIndex];
                evt.data = ListEventData;

                break;

            case FriendType.Recommend:
                evt.intData = FriendType.Recommend;

                RecommendEventData.listData = cacheRecommend.cache[curPageIndex];
                evt.data = RecommendEventData;
                break;

            case FriendType.Ask:
                evt.intData = FriendType.Ask;

                AskEventData.IsPresioue = curPageIndex > 0;
                AskEventData.IsNext = curPageIndex < curPageCount - 1;
                AskEventData.listData = cacheAsk.cache[curPageIndex];
                evt.data = AskEventData;
                break;

            // Invite carries the decoded reply as its data. A type that matches no case still
            // raises the event, with no data set.
            case FriendType.Invite:
                evt.intData = FriendType.Invite;
                evt.data = content;

                break;
        }

        TriggerEvent(evt);
    }

    /// <summary>
    /// Clears one tab's cache, or both List and Ask for any other type. With isRefresh it reloads
    /// only a tab that is currently shown.
    /// </summary>
    void ClearCache(int type, bool isRefresh = false)
    {
        if (type == FriendType.List)  //  已添加
        {
            // 取消缓存
            cacheFriendList.Clear();

            if (currentFriendType == FriendType.List && isRefresh)
            {
                ReqChangeType(FriendType.List);
            }
        }
        else if (type == FriendType.Ask)    //请求    
        {
            cacheAsk.Clear();

            if (currentFriendType == FriendType.Ask && isRefresh)
            {
                ReqChangeType(FriendType.Ask);
            }
        }
        else
        {
            cacheFriendList.Clear();
            cacheAsk.Clear();

            // After clearing both caches, only the Ask tab is reloaded.
            if (currentFriendType == FriendType.Ask && isRefresh)
            {
                ReqChangeType(FriendType.Ask);
            }
        }
    }

    void ClearContent()
    {
        // Event 160002 carries no data. Listeners treat it as an empty result.
        GameEvent evt = new GameEvent(160002, this);
        TriggerEvent(evt);
    }

    //显示小新向导
    public void OpenNewbieGuide()
    {
        isOpenXin = true;
    }
    //关闭小新向导
    public void CloseNewbieGuide()
    {
        // Closing raises event 160003. Opening only sets the flag.
        isOpenXin = false;
        TriggerEvent(new GameEvent(160003, this));
    }

    /// <summary>
    /// True once any recommendation batch has been cached.
    /// </summary>
    public bool IsHasRecommendFriend { get { return cacheRecommend.cache.Count != 0; } }

    public List<FriendInfo> MyFriendListOnline
    {
        get
        {
            // A new list on each read: MyFriendList filtered to the uids in the latest online
            // list.
            _myFriendListOnline = new List<FriendInfo>();

            foreach (var item in MyFriendList)
            {
                if (MyFriendUidOnlineList.Contains(item.uidFriend))
                {
                    _myFriendListOnline.Add(item);
                }
            }
            return _myFriendListOnline;
        }
    }

    public void CheckMainCityFriendIcon()
    {
        // Red point 1005 is shown while askFriendsCount is above 0 and hidden otherwise.
        if (askFriendsCount > 0)
        {
            MainMenuNewManager.Instance.ShowRedPointById(1005,true,RedPointType.NormalPoint);
        }
        else
        {
            MainMenuNewManager.Instance.ShowRedPointById(1005, false, RedPointType.NormalPoint);
        }
    }


}
