/*
 * Keeps paged leaderboards for six ranking kinds and tells the listening UI what to draw. A UI
 * call picks a kind (ReqChangeType) or turns a page (PreviousOrNext). If that page is in the
 * kind's cache, it is drawn at once; otherwise its index is queued and a request for 20 rows at
 * offset index × 20 goes to the server. onPacketArrived pairs each reply with the oldest queued
 * index and caches its rows and page count. When the reply matches the kind and page on screen,
 * RefreshRankInfo raises a refresh event carrying one of the payload classes below; an empty
 * ranking raises a clear event instead.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Integer ids for the six ranking kinds. RankManager switches on them and sends them as the
/// event's intData, so the listener knows which payload class to cast the data to.
/// </summary>
public class RankType
{
    public const int Exp = 0;

    public const int StudentUnion = 1;

    public const int Learning = 2;

    public const int Boom = 3;

    public const int Torvatra = 4;

    public const int Pay = 5;
}

/// <summary>
/// Refresh-event payload for the experience ranking. RankManager rebuilds it each time a new page
/// of this kind is cached and fills in its paging flags and list on every redraw.
/// </summary>
public class ExpEventDate
{
    /// <summary>
    /// True when the page shown is past page 0, so a previous-page button is drawn.
    /// </summary>
    public bool IsPresioue;

    /// <summary>
    /// True when a later page exists, that is, when the page index is below the page count minus
    /// one.
    /// </summary>
    public bool IsNext;

    /// <summary>
    /// The cached list for the page shown; it is the same list object held in the cache, not a
    /// copy.
    /// </summary>
    public List<torvatra.ExpRankRecord> listData;

    /// <summary>
    /// Own figures come from the most recently cached reply of this kind, whichever page that reply
    /// was for.
    /// </summary>
    public int MyRanking;

    public int MyExp;
}

/// <summary>
/// Same shape as ExpEventDate for the learning ranking; MyLearning comes from the latest cached
/// reply.
/// </summary>
public class LearningEventDate
{
    public bool IsPresioue;

    public bool IsNext;

    public List<torvatra.LearningRankRecord> listData;

    public int MyRanking;

    //学习值
    public int MyLearning;
}

/// <summary>
/// Same shape as ExpEventDate, with the player's own score and win rate from the latest cached
/// reply.
/// </summary>
public class TorvatraEventDate
{
    public bool IsPresioue;

    public bool IsNext;

    public List<torvatra.TorvatraRankRecord> listData;

    public int MyRanking;

    //分数
    public int MyScore;
    //胜率
    public int MyWinRate;
}

/// <summary>
/// Same shape as ExpEventDate, with the player's own count taken from the latest cached reply.
/// </summary>
public class BoomEventDate
{
    public bool IsPresioue;

    public bool IsNext;

    public List<torvatra.BoomRankRecord> listData;

    public int MyRanking;

    //爆破点数目
    public int MyBoom;
}

/// <summary>
/// Same shape as ExpEventDate, with the player's own total taken from the latest cached reply.
/// </summary>
public class PayEventDate
{
    public bool IsPresioue;

    public bool IsNext;

    public List<torvatra.PayRankRecord> listData;

    public int MyRanking;

    //累计充值数目
    public int MyPay;
}

/// <summary>
/// Union payload holds only paging flags and rows. The union branch of onPacketArrived creates it
/// empty, so there are no own figures to draw for this kind.
/// </summary>
public class StudentUnionEventData
{
    public bool IsPresioue;

    public bool IsNext;

    public List<torvatra.StudentUnionRankingInfo> listData;
}


/// <summary>
/// A plain singleton rather than a component. Nothing in this class empties the caches, so cached
/// pages outlive the panel that shows them.
/// </summary>
public class RankManager : ValnoZa.EventDispatcher, IPacketReceiver
{
    /// <summary>
    /// Rows per page. The request offset (page × 20) and the page count (ceil(AllCount / 20)) both
    /// use this value, so changing it changes both.
    /// </summary>
    private const int pageCapacity = 20;

    private static RankManager _instance;

    /// <summary>
    /// Maps a page index to that page's rows for the experience ranking; the five caches below
    /// follow the same rule. A page is added once and never replaced, so a later reply for the same
    /// page is not stored.
    /// </summary>
    private Dictionary<int, List<torvatra.ExpRankRecord>> cacheExp = new Dictionary<int, List<torvatra.ExpRankRecord>>();

    private Dictionary<int, List<torvatra.LearningRankRecord>> cacheLearning = new Dictionary<int, List<torvatra.LearningRankRecord>>();

    private Dictionary<int, List<torvatra.TorvatraRankRecord>> cacheTorvatra = new Dictionary<int, List<torvatra.TorvatraRankRecord>>();

    private Dictionary<int, List<torvatra.StudentUnionRankingInfo>> cacheStudentUnion = new Dictionary<int, List<torvatra.StudentUnionRankingInfo>>();

    private Dictionary<int, List<torvatra.BoomRankRecord>> cacheBoom = new Dictionary<int, List<torvatra.BoomRankRecord>>();

    private Dictionary<int, List<torvatra.PayRankRecord>> cachePay = new Dictionary<int, List<torvatra.PayRankRecord>>();

    /// <summary>
    /// Replies carry no page index of their own. Each one is filed under the page index queued
    /// when its request was sent, oldest first; its kind comes from its command.
    /// </summary>
    private int currentRankType;

    /// <summary>
    /// The page on screen for currentRankType, counted from 0. ReqChangeType resets it to 0, and
    /// PreviousOrNext moves it by one.
    /// </summary>
    private int curPageIndex;

    /// <summary>
    /// Page count of the kind on screen, used for the next-page flag. It is set from a reply of
    /// that kind or from the kind's cached count.
    /// </summary>
    private int curPageCount;

    /// <summary>
    /// Page index of each request sent, in send order. A reply takes the oldest.
    /// </summary>
    private Queue<int> pendingPageIndices = new Queue<int>();

    private void QueuePage(int page)
    {
        // A send made while disconnected is dropped, and so gets no reply.
        if (NetEngine.Instance.IsConnected())
            pendingPageIndices.Enqueue(page);
    }

    /// <summary>
    /// Page count last computed for each kind. A value above 0 means a reply of that kind was
    /// cached, and ReqChangeType then draws page 0 from the cache without a request. An empty reply
    /// leaves it at 0, so the next switch to that kind asks the server again.
    /// </summary>
    private int cacheExpPageCount;

    private int cacheLearningPageCount;

    private int cacheTorvatraPageCount;

    private int cacheStudentUnionPageCount;

    private int cacheBoomPageCount;

    private int cachePayPageCount;

    /// <summary>
    /// One payload object per kind, null until a page of that kind is first cached, and replaced
    /// with each newly cached page.
    /// </summary>
    private ExpEventDate expEventDate;

    private LearningEventDate learningEventDate;

    private TorvatraEventDate torvatraEventDate;

    private StudentUnionEventData studentUnionEventData;

    private BoomEventDate boomEventDate;

    private PayEventDate payEventDate;


    private RankManager() { }

    /// <summary>
    /// Created on first use; the private constructor leaves this as the only way to get an
    /// instance.
    /// </summary>
    public static RankManager Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new RankManager();
            }
            return _instance;
        }
    }

    /// <summary>
    /// Registers this object for the six ranking reply commands, all of which are handled in
    /// onPacketArrived.
    /// </summary>
    public void SetupNetListen()
    {
        // Replies still in flight are lost with the old connection.
        pendingPageIndices.Clear();
        NetEngine engine = NetEngine.Instance;
        engine.addPacketReceiver(torvatra.ClientCmd.CMD_RES_GET_EXP_RANK, this);
        engine.addPacketReceiver(torvatra.ClientCmd.CMD_RES_GET_LEARNING_RANK, this);
        engine.addPacketReceiver(torvatra.ClientCmd.CMD_RES_GET_TORVATRA_RANK, this);
        engine.addPacketReceiver(torvatra.ClientCmd.CMD_RES_GET_UNION_RANK, this);
        engine.addPacketReceiver(torvatra.ClientCmd.CMD_RES_GET_BOOM_RANK, this);
        engine.addPacketReceiver(torvatra.ClientCmd.CMD_RES_GET_PAY_RANK, this);
    }

    /// <summary>
    /// Switches the ranking kind and goes to page 0. If the kind already has a page count, its page
    /// 0 is drawn from the cache and nothing is sent; otherwise rows 0 to 19 are requested.
    /// </summary>
    public void ReqChangeType(int type)
    {
        currentRankType = type;
        curPageIndex = 0;

        switch (type)
        {
            case RankType.Exp:
                if (cacheExpPageCount > 0)
                {
                    curPageCount = cacheExpPageCount;
                    RefreshRankInfo();
                    return;
                }
                break;
            case RankType.Learning:
                if (cacheLearningPageCount > 0)
                {
                    curPageCount = cacheLearningPageCount;
                    RefreshRankInfo();
                    return;
                }
                break;
            case RankType.Torvatra:
                if (cacheTorvatraPageCount > 0)
                {
                    curPageCount = cacheTorvatraPageCount;
                    RefreshRankInfo();
                    return;
                }
                break;
            case RankType.StudentUnion:
                if (cacheStudentUnionPageCount > 0)
                {
                    curPageCount = cacheStudentUnionPageCount;
                    RefreshRankInfo();
                    return;
                }
                break;
            case RankType.Boom:
                if (cacheBoomPageCount > 0)
                {
                    curPageCount = cacheBoomPageCount;
                    RefreshRankInfo();
                    return;
                }
                break;
            case RankType.Pay:
                if (cachePayPageCount > 0)
                {
                    curPageCount = cachePayPageCount;
                    RefreshRankInfo();
                    return;
                }
                break;
        }

        // Cleared so the previous kind's count is not kept; the reply sets it again.
        curPageCount = 0;
        // Queued before sending and in the same order as the sends, so replies and indices pair
        // up.
        QueuePage(0);
        torvatra.ReqGetRank req = new torvatra.ReqGetRank()
        {
            offset = 0,
            count = pageCapacity
        };
        // Each kind has its own request command; the request body is the same for all of them.
        switch (type)
        {
            case RankType.Exp:
                NetEngine.Instance.SendMsg<torvatra.ReqGetRank>((ushort)torvatra.ClientCmd.CMD_REQ_GET_EXP_RANK, req);
                break;
            case RankType.StudentUnion:
                NetEngine.Instance.SendMsg<torvatra.ReqGetRank>((ushort)torvatra.ClientCmd.CMD_REQ_GET_UNION_RANK, req);
                break;
            case RankType.Learning:
                NetEngine.Instance.SendMsg<torvatra.ReqGetRank>((ushort)torvatra.ClientCmd.CMD_REQ_GET_LEARNING_RANK, req);
                break;
            case RankType.Boom:
                NetEngine.Instance.SendMsg<torvatra.ReqGetRank>((ushort)torvatra.ClientCmd.CMD_REQ_GET_BOOM_RANK, req);
                break;
            case RankType.Torvatra:
                NetEngine.Instance.SendMsg<torvatra.ReqGetRank>((ushort)torvatra.ClientCmd.CMD_REQ_GET_TORVATRA_RANK, req);
                break;
            case RankType.Pay:
                NetEngine.Instance.SendMsg<torvatra.ReqGetRank>((ushort)torvatra.ClientCmd.CMD_REQ_GET_PAY_RANK, req);
                break;
        }
    }

    /// <summary>
    /// Moves one page and shows it from the cache or the server. No bound is checked here; RankUI
    /// only creates the buttons that the IsPresioue and IsNext flags allow.
    /// </summary>
    public void PreviousOrNext(bool IsNext)
    {
        if (IsNext)
        {
            curPageIndex++;
        }
        else
        {
            curPageIndex--;
        }
        ReqGetContentWithIndex();
        AudioManager.Instance.playMusicByID(52);
    }

    /// <summary>
    /// Draws the current page from the cache of the current kind if it is there; otherwise it
    /// queues the index and requests 20 rows from curPageIndex × 20. For example, page 2 asks for
    /// offset 40, count 20, which is rows 40 to 59.
    /// </summary>
    private void ReqGetContentWithIndex()
    {
        // A negative index draws nothing and sends nothing.
        if (curPageIndex < 0)
        {
            return;
        }

        switch (currentRankType)
        {
            case RankType.Exp:
                if (cacheExp.ContainsKey(curPageIndex))
                {
                    RefreshRankInfo();
                    return;
                }
                break;
            case RankType.Learning:
                if (cacheLearning.ContainsKey(curPageIndex))
                {
                    RefreshRankInfo();
                    return;
                }
                break;
            case RankType.Torvatra:
                if (cacheTorvatra.ContainsKey(curPageIndex))
                {
                    RefreshRankInfo();
                    return;
                }
                break;
            case RankType.StudentUnion:
                if (cacheStudentUnion.ContainsKey(curPageIndex))
                {
                    RefreshRankInfo();
                    return;
                }
                break;
            case RankType.Boom:
                if (cacheBoom.ContainsKey(curPageIndex))
                {
                    RefreshRankInfo();
                    return;
                }
                break;
            case RankType.Pay:
                if (cachePay.ContainsKey(curPageIndex))
                {
                    RefreshRankInfo();
                    return;
                }
                break;
        }

        QueuePage(curPageIndex);
        torvatra.ReqGetRank req = new torvatra.ReqGetRank()
        {
            offset = curPageIndex * pageCapacity,
            count = pageCapacity
        };
        switch (currentRankType)
        {
            case RankType.Exp:
                NetEngine.Instance.SendMsg<torvatra.ReqGetRank>((ushort)torvatra.ClientCmd.CMD_REQ_GET_EXP_RANK, req);
                break;
            case RankType.StudentUnion:
                NetEngine.Instance.SendMsg<torvatra.ReqGetRank>((ushort)torvatra.ClientCmd.CMD_REQ_GET_UNION_RANK, req);
                break;
            case RankType.Learning:
                NetEngine.Instance.SendMsg<torvatra.ReqGetRank>((ushort)torvatra.ClientCmd.CMD_REQ_GET_LEARNING_RANK, req);
                break;
            case RankType.Boom:
                NetEngine.Instance.SendMsg<torvatra.ReqGetRank>((ushort)torvatra.ClientCmd.CMD_REQ_GET_BOOM_RANK, req);
                break;
            case RankType.Torvatra:
                NetEngine.Instance.SendMsg<torvatra.ReqGetRank>((ushort)torvatra.ClientCmd.CMD_REQ_GET_TORVATRA_RANK, req);
                break;
            case RankType.Pay:
                NetEngine.Instance.SendMsg<torvatra.ReqGetRank>((ushort)torvatra.ClientCmd.CMD_REQ_GET_PAY_RANK, req);
                break;
        }
    }

    /// <summary>
    /// Each branch works the same way. If AllCount is 0, the list is cleared and the method returns
    /// before RefreshRankInfo; the union branch does this without the notice. A page already cached
    /// is not replaced, but it is still redrawn below when it is the kind and page on screen.
    /// </summary>
    public void onPacketArrived(torvatra.ClientCmd cmd, Packet packet)
    {
        // Pairing is by order only, so it holds only while replies come back in the order their
        // requests went out. If nothing is queued, the page on screen is assumed.
        int page = pendingPageIndices.Count > 0 ? pendingPageIndices.Dequeue() : curPageIndex;
        // -1 matches none of the RankType ids.
        int replyType = -1;
        // Stays 0 when the page was already cached, so curPageCount is then left unchanged.
        int pageCount = 0;
        if (cmd == torvatra.ClientCmd.CMD_RES_GET_EXP_RANK)
        {
            torvatra.ResGetRankExp resMessage = packet.readPBBody<torvatra.ResGetRankExp>();
            replyType = RankType.Exp;
            if (resMessage.AllCount == 0)
            {
                ClearContent();
                MoveTextManager.Instance.Add2DTextDefault("暂未开放，敬请期待！", 1f);
                return;
            }

            if (!cacheExp.ContainsKey(page))
            {
                // Example: AllCount 45 gives 45 / 20 = 2.25, which rounds up to 3 pages, indices 0
                // to 2. The float cast keeps the fraction; integer division would give 2.
                cacheExpPageCount = pageCount = Mathf.CeilToInt(resMessage.AllCount / (float)pageCapacity);

                cacheExp.Add(page, resMessage.RankRecordList);

                // Rebuilt with the player's own figures from this reply. RefreshRankInfo fills in
                // the paging flags and the list later.
                expEventDate = new ExpEventDate()
                {
                    MyRanking = resMessage.MyRanking,
                    MyExp = resMessage.MyExp
                };
            }
        }
        else if (cmd == torvatra.ClientCmd.CMD_RES_GET_LEARNING_RANK)
        {
            torvatra.ResGetRankLearning resMessage = packet.readPBBody<torvatra.ResGetRankLearning>();
            replyType = RankType.Learning;
            if (resMessage.AllCount == 0)
            {
                ClearContent();
                MoveTextManager.Instance.Add2DTextDefault("暂未开放，敬请期待！", 1f);
                return;
            }

            if (!cacheLearning.ContainsKey(page))
            {
                cacheLearningPageCount = pageCount = Mathf.CeilToInt(resMessage.AllCount / (float)pageCapacity);

                cacheLearning.Add(page, resMessage.RankRecordList);

                learningEventDate = new LearningEventDate()
                {
                    MyRanking = resMessage.MyRanking,
                    MyLearning = resMessage.MyLearning
                };
            }
        }
        else if (cmd == torvatra.ClientCmd.CMD_RES_GET_TORVATRA_RANK)
        {
            torvatra.ResGetRankTorvatra resMessage = packet.readPBBody<torvatra.ResGetRankTorvatra>();
            replyType = RankType.Torvatra;
            if (resMessage.AllCount == 0)
            {
                ClearContent();
                MoveTextManager.Instance.Add2DTextDefault("暂未开放，敬请期待！", 1f);
                return;
            }

            if (!cacheTorvatra.ContainsKey(page))
            {
                cacheTorvatraPageCount = pageCount = Mathf.CeilToInt(resMessage.AllCount / (float)pageCapacity);

                cacheTorvatra.Add(page, resMessage.RankRecordList);

                torvatraEventDate = new TorvatraEventDate()
                {
                    MyRanking = resMessage.MyRanking,
                    MyScore = resMessage.MyScore,
                    MyWinRate = resMessage.MyWinRate
                };
            }
        }
        else if (cmd == torvatra.ClientCmd.CMD_RES_GET_UNION_RANK)
        {
            torvatra.ResGetStudentUnionRank resMessage = packet.readPBBody<torvatra.ResGetStudentUnionRank>();
            replyType = RankType.StudentUnion;
            if (resMessage.AllCount == 0)
            {
                // Unlike the other kinds, an empty union ranking clears the list without a notice
                // text.
                ClearContent();
                return;
            }
            if (!cacheStudentUnion.ContainsKey(page))
            {
                cacheStudentUnionPageCount = pageCount = Mathf.CeilToInt(resMessage.AllCount / (float)pageCapacity);
                cacheStudentUnion.Add(page, resMessage.UnionRankingList);
                // Created empty because this payload class has no fields for own figures.
                studentUnionEventData = new StudentUnionEventData();
            }
        }
        else if (cmd == torvatra.ClientCmd.CMD_RES_GET_BOOM_RANK)
        {
            torvatra.ResGetRankBoom resMessage = packet.readPBBody<torvatra.ResGetRankBoom>();
            replyType = RankType.Boom;
            if (resMessage.AllCount == 0)
            {
                ClearContent();
                MoveTextManager.Instance.Add2DTextDefault("暂未开放，敬请期待！", 1f);
                return;
            }

            if (!cacheBoom.ContainsKey(page))
            {
                cacheBoomPageCount = pageCount = Mathf.CeilToInt(resMessage.AllCount / (float)pageCapacity);

                cacheBoom.Add(page, resMessage.RankRecordList);

                boomEventDate = new BoomEventDate()
                {
                    MyRanking = resMessage.MyRanking,
                    MyBoom = resMessage.MyBoom
                };
            }
        }
        else if (cmd == torvatra.ClientCmd.CMD_RES_GET_PAY_RANK)
        {
            torvatra.ResGetRankPay resMessage = packet.readPBBody<torvatra.ResGetRankPay>();
            replyType = RankType.Pay;
            if (resMessage.AllCount == 0)
            {
                ClearContent();
                MoveTextManager.Instance.Add2DTextDefault("暂未开放，敬请期待！", 1f);
                return;
            }

            if (!cachePay.ContainsKey(page))
            {
                cachePayPageCount = pageCount = Mathf.CeilToInt(resMessage.AllCount / (float)pageCapacity);

                cachePay.Add(page, resMessage.RankRecordList);

                payEventDate = new PayEventDate()
                {
                    MyRanking = resMessage.MyRanking,
                    MyPay = resMessage.MyPay
                };
            }
        }

        // Only a reply for the kind and page on screen is drawn.
        if (replyType != currentRankType)
        {
            return;
        }
        // The count is taken from any reply of the kind on screen, even one for another page, so
        // the next-page flag is correct when a page is drawn later.
        if (pageCount > 0)
        {
            curPageCount = pageCount;
        }
        if (page != curPageIndex)
        {
            return;
        }

        RefreshRankInfo();
    }

    /// <summary>
    /// Fills the current kind's payload with paging flags and the cached rows of curPageIndex, then
    /// raises the refresh event with the kind in intData. It reads the cache and payload directly,
    /// so it is called only after a cache or page-count check, or right after a page was cached.
    /// Example: with 3 pages on page 2, IsPresioue is true and IsNext is 2 &lt; 2, which is false.
    /// </summary>
    private void RefreshRankInfo()
    {
        ValnoZa.GameEvent evt = new ValnoZa.GameEvent((int)MAIN_UI_TYPE.MAIN_UINFO_REFRESH_RANK_INFO, this);

        switch (currentRankType)
        {
            case RankType.Exp:
                evt.intData = RankType.Exp;
                expEventDate.IsPresioue = curPageIndex > 0;
                expEventDate.IsNext = curPageIndex < curPageCount - 1;
                expEventDate.listData = cacheExp[curPageIndex];
                evt.data = expEventDate;
                break;

            case RankType.StudentUnion:
                evt.intData = RankType.StudentUnion;
                studentUnionEventData.IsPresioue = curPageIndex > 0;
                studentUnionEventData.IsNext = curPageIndex < curPageCount - 1;
                studentUnionEventData.listData = cacheStudentUnion[curPageIndex];
                evt.data = studentUnionEventData;
                break;

            case RankType.Learning:
                evt.intData = RankType.Learning;

                learningEventDate.IsPresioue = curPageIndex > 0;
                learningEventDate.IsNext = curPageIndex < curPageCount - 1;
                learningEventDate.listData = cacheLearning[curPageIndex];
                evt.data = learningEventDate;
                break;

            case RankType.Boom:
                evt.intData = RankType.Boom;
                boomEventDate.IsPresioue = curPageIndex > 0;
                boomEventDate.IsNext = curPageIndex < curPageCount - 1;
                boomEventDate.listData = cacheBoom[curPageIndex];
                evt.data = boomEventDate;
                break;

            case RankType.Torvatra:
                evt.intData = RankType.Torvatra;
                torvatraEventDate.IsPresioue = curPageIndex > 0;
                torvatraEventDate.IsNext = curPageIndex < curPageCount - 1;
                torvatraEventDate.listData = cacheTorvatra[curPageIndex];
                evt.data = torvatraEventDate;
                break;

            case RankType.Pay:
                evt.intData = RankType.Pay;
                payEventDate.IsPresioue = curPageIndex > 0;
                payEventDate.IsNext = curPageIndex < curPageCount - 1;
                payEventDate.listData = cachePay[curPageIndex];
                evt.data = payEventDate;
                break;
        }

        TriggerEvent(evt);
    }

    /// <summary>
    /// Raises the clear event with no payload; RankUI empties the list area in response.
    /// </summary>
    private void ClearContent()
    {
        ValnoZa.GameEvent evt = new ValnoZa.GameEvent((int)MAIN_UI_TYPE.MAIN_UINFO_CLEAR_CONTENT, this);
        TriggerEvent(evt);
    }
}
