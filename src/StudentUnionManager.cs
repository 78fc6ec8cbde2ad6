/*
 * Client-side controller for the student union feature: panels call its request methods, which
 * build request messages and send them through NetEngine, and the server's responses and pushes
 * come back through onPacketArrived once SetupNetListen has registered the shared instance for
 * each command. Each response is decoded, reported as floating text via MoveTextManager, and
 * usually passed on to panels either as a GameEvent fired through the inherited TriggerEvent or
 * through TorvatraCustomEvent.ExecutePanelEvent. The player's own union record comes from
 * DmRuntimeData and is edited in place when the server reports joining, leaving, a duty change or
 * lost membership. One page index is shared by member-list paging and weekly-ranking paging, so
 * whichever flow moved it last decides which page a following response is labelled as. Weekly
 * ranking pages are cached per page index, so returning to a page already seen fires its event
 * without a new request.
 */
using System.Text;
using ValnoZa;
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;

/// <summary>
/// Singleton that fires GameEvents (ids 150001 and 200001 to 200007 in this class) to panels and
/// receives every student union response and push command listed in SetupNetListen.
/// </summary>
public class StudentUnionManager : EventDispatcher, IPacketReceiver
{
    /// <summary>
    /// Created lazily on the first Instance read; with the constructor private, Instance is the
    /// only way to get one, and nothing in this class resets it, so all the fields below last for
    /// the rest of the session.
    /// </summary>
    static StudentUnionManager _instance;

    public static StudentUnionManager Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new StudentUnionManager();
            }
            return _instance;
        }
    }

    /// <summary>
    /// 成员分页时返回的人数
    /// </summary>
    const int pageCapacity = 10;

    /// <summary>
    /// Reading this property is the only place _myUnionData is set, so the field just mirrors the
    /// last record returned by DmRuntimeData; every handler that writes unionID, unionName or
    /// unionDuty goes through this getter.
    /// </summary>
    public DmActorUnionData MyUnionData
    {
        get
        {
            // The entered actor's data, which each 8994 replaces; handlers here mutate this same
            // object.
            _myUnionData = DmRuntimeData.Instance.GetMyUnionData();
            return _myUnionData;
        }
    }
    DmActorUnionData _myUnionData;

    public bool isCanSearch = true; //搜索的时间间隔
    /// <summary>
    /// Set from outside this class; when true, gaining or losing a union pops the top UI screen,
    /// and task info responses go to the open panel as event 200006 instead of only updating the
    /// main-menu red point.
    /// </summary>
    public bool isMeOpen;
    /// <summary>
    /// Shared by member-list paging and weekly-ranking paging: request methods and response
    /// handlers of both kinds read and write it, so a response is labelled with whatever page the
    /// last request of either kind left here.
    /// </summary>
    int curPageIndex = 0;  //页索引,每一大页存10个人
    /// <summary>
    /// Set by the caller before a batch vice-chairman, demote or remove request; each of those
    /// responses compares it with the size of FailList to decide whether at least one member
    /// changed and the page needs reloading.
    /// </summary>
    public int memberSelectCount = 0; //成员操作的成员数目
    /// <summary>
    /// Chooses how CMD_RES_GET_MYUNION_MEMBERLIST is handled: true after ReqOnlineMemberList
    /// (filter to online members, no paging flags), false after ReqMemberFirstList (paged view);
    /// ReqMemberList and ReqMemberPreOrNext leave it unchanged.
    /// </summary>
    bool isOnlyOnlieState = false;
    /// <summary>
    /// Player ids picked in the applicant panel; agree and refuse responses remove from this list
    /// the ids the server reports as failed before asking the panel to refresh.
    /// </summary>
    public List<ulong> applySelectedList = new List<ulong>();   //申请加入的选中
    /// <summary>
    /// Written only by AddMemberPair and read by GetFailNames, which turns failed ids from batch
    /// responses into readable names; the first name stored for an id is the one kept.
    /// </summary>
    Dictionary<ulong, string> memberIdNamePair = new Dictionary<ulong, string>();  //成员ID和name的队列
    //每周排行榜的缓存,key是第几大页
    Dictionary<int, List<torvatra.StudentUnionRankingInfo>> cacheRankOfWeek = new Dictionary<int, List<torvatra.StudentUnionRankingInfo>>();

    /// <summary>
    /// Total weekly ranking pages, computed from AllCount when a page is first cached; every 200007
    /// event uses it for IsNext, including events served straight from the cache.
    /// </summary>
    int cachePageCountRankOfWeek = 0;

    private StudentUnionManager()
    {
    }

    /// <summary>
    /// Registers this instance with NetEngine for each response and push command that
    /// onPacketArrived has a case for; it has to run before the matching requests are sent so their
    /// answers are routed here.
    /// </summary>
    public void SetupNetListen()
    {
        var net = NetEngine.Instance;
        net.addPacketReceiver(torvatra.ClientCmd.CMD_RES_APPLY_UNION, this); //申请加入学生会
        net.addPacketReceiver(torvatra.ClientCmd.CMD_RES_SEARCH_UNION, this); //搜索学生会
        net.addPacketReceiver(torvatra.ClientCmd.CMD_RES_CREATE_UNION, this); //创建学生会

        net.addPacketReceiver(torvatra.ClientCmd.CMD_RES_GET_MYUNION_INFO, this); //获取我的学生会信息
        net.addPacketReceiver(torvatra.ClientCmd.CMD_RES_EDIT_MYUNION_NOTICE, this); //编辑我的学生会公告
        net.addPacketReceiver(torvatra.ClientCmd.CMD_RES_UPGRADE_MYUNION, this); //升级我的学生会
        net.addPacketReceiver(torvatra.ClientCmd.CMD_RES_DONATE_MYUNION, this); //捐献
        net.addPacketReceiver(torvatra.ClientCmd.CMD_RES_UPDUTY_MYUNION, this); //升官
        net.addPacketReceiver(torvatra.ClientCmd.CMD_RES_TAKE_MYUNION_EXP, this); //领取经验加成

        net.addPacketReceiver(torvatra.ClientCmd.CMD_RES_GET_MYUNION_MEMBERLIST, this);//列表查询我的学生会成员
        net.addPacketReceiver(torvatra.ClientCmd.CMD_RES_SET_VICECHAIRMAN, this);//任命为副主席
        net.addPacketReceiver(torvatra.ClientCmd.CMD_RES_DOWN_MEMBER, this);//指定一批学生会的成员降职
        net.addPacketReceiver(torvatra.ClientCmd.CMD_RES_REMOVE_MEMBER, this);//指定一批学生会的成员开除
        net.addPacketReceiver(torvatra.ClientCmd.CMD_RES_CHANGE_CHAIRMAN, this); //将会长转让给指定成员

        net.addPacketReceiver(torvatra.ClientCmd.CMD_RES_GET_MYUNIONLOG, this);  //获取我的学生会日志
        net.addPacketReceiver(torvatra.ClientCmd.CMD_RES_GET_MYUNION_APPLYLIST, this);   //获取待审核的人员
        net.addPacketReceiver(torvatra.ClientCmd.CMD_RES_AGREE_MYUNION_APPLYLIST, this); //同意批量的加入
        net.addPacketReceiver(torvatra.ClientCmd.CMD_RES_REFUSE_MYUNION_APPLYLIST, this); //拒绝批量申请的人员

        net.addPacketReceiver(torvatra.ClientCmd.CMD_RES_DISSOVE_MYUNION, this);   //self和管理员解散
        net.addPacketReceiver(torvatra.ClientCmd.CMD_RES_QUIT_MYUNION, this);  //对内:会长不可退出

        net.addPacketReceiver(torvatra.ClientCmd.CMD_RES_GET_MYUNION_TASKINFO, this); //获取我的学生会任务信息
        net.addPacketReceiver(torvatra.ClientCmd.CMD_RES_RECEIVE_MYUNION_ONETAKE, this); //接受任务
        net.addPacketReceiver(torvatra.ClientCmd.CMD_RES_GIVEUP_MYUNION_ONETAKE, this); //放弃任务
        net.addPacketReceiver(torvatra.ClientCmd.CMD_RES_TAKE_MYUNION_AWARD, this); //领取任务的奖励

        //周排行榜
        net.addPacketReceiver(torvatra.ClientCmd.CMD_RES_GET_UNION_RANK_WEEK, this);

        //推送改变
        net.addPacketReceiver(torvatra.ClientCmd.CMD_PSH_CHANGE_MYUNION_INFO, this);   //改变我的学生会信息
        net.addPacketReceiver(torvatra.ClientCmd.CMD_PSH_HAVE_NEW_UNION, this);  //有新的学生会了
        net.addPacketReceiver(torvatra.ClientCmd.CMD_PSH_COMPLETE_UNIONTASK, this);  //完成任务   
    }

    #region 按钮点击的请求

    /// <summary>
    /// 申请第一页的战员请求
    /// </summary>
    public void ReqMemberFirstList()
    {
        // Clearing the online-only flag and going back to page 0 puts the member list into paged
        // mode, so the next member list response is shown as the first page with its previous/next
        // flags.
        isOnlyOnlieState = false;
        curPageIndex = 0;
        // Offset carries the page index (curPageIndex, here 0) and Count the page size of 10;
        // ReqMemberList and both weekly ranking requests fill Offset the same way.
        var req = new torvatra.ReqGetMyUnionMemberRank()
        {
            unionID = MyUnionData.unionID,
            Offset = curPageIndex,
            Count = pageCapacity
        };
        NetEngine.Instance.SendMsg((ushort)torvatra.ClientCmd.CMD_REQ_GET_MYUNION_MEMBERLIST, req);
    }

    /// <summary>
    /// 请求成员列表
    /// </summary>
    public void ReqMemberList(int index)
    {
        // Sends the given page index as Offset without touching curPageIndex or isOnlyOnlieState;
        // the batch member handlers call it with curPageIndex to reload the page that is on
        // screen.
        var req = new torvatra.ReqGetMyUnionMemberRank()
        {
            unionID = MyUnionData.unionID,
            Offset = index,
            Count = pageCapacity
        };
        NetEngine.Instance.SendMsg((ushort)torvatra.ClientCmd.CMD_REQ_GET_MYUNION_MEMBERLIST, req);
    }

    /// <summary>
    /// 翻页请求成员列表
    /// </summary>
    public void ReqMemberPreOrNext(bool IsNext)
    {
        // Plays sound 52 as click feedback before the page moves.
        AudioManager.Instance.playMusicByID(52);
        // The index moves by one with no clamping here; the IsPresioue and IsNext flags in the
        // 200003 event are what tell the panel which moves to offer. The new index is stored
        // before sending so the response handler computes those flags for the page just requested.
        if (IsNext)
        {
            curPageIndex++;
        }
        else
        {
            curPageIndex--;
        }
        ReqMemberList(curPageIndex);
    }

    /// <summary>
    /// 请求在线成员列表
    /// </summary>
    public void ReqOnlineMemberList()
    {
        // Asks for the first 40 members in a single request and sets the flag so the response is
        // filtered to online members; curPageIndex stays as it was.
        isOnlyOnlieState = true;
        var req = new torvatra.ReqGetMyUnionMemberRank()
        {
            unionID = MyUnionData.unionID,
            Offset = 0,
            Count = 40
        };
        NetEngine.Instance.SendMsg((ushort)torvatra.ClientCmd.CMD_REQ_GET_MYUNION_MEMBERLIST, req);
    }

    /// <summary>
    /// 请求本周排行榜初始列表
    /// </summary>
    public void ReqDefaultRankOfWeek()
    {
        // Opening the ranking view always starts at page 0, which also resets the index shared
        // with member paging.
        curPageIndex = 0;
        // If page 0 was stored by an earlier ranking response, the panel gets event 200007 right
        // away and no request is sent. Example: with cachePageCountRankOfWeek 3, page 0 gives
        // IsPresioue false and IsNext true, since 0 < 2.
        if (cacheRankOfWeek.ContainsKey(curPageIndex))
        {
            var evt = new GameEvent(200007, this);
            evt.data = new StudentUnionEventData()
            {
                IsPresioue = curPageIndex > 0,
                IsNext = curPageIndex < cachePageCountRankOfWeek - 1,
                listData = cacheRankOfWeek[curPageIndex]
            };

            TriggerEvent(evt);
            return;
        }

        // Cache miss: the response handler stores the page under curPageIndex as it stands when
        // the answer arrives.
        var req = new torvatra.ReqGetUnionRankOfWeek()
        {
            Offset = curPageIndex,
            Count = pageCapacity
        };
        NetEngine.Instance.SendMsg((ushort)torvatra.ClientCmd.CMD_REQ_GET_UNION_RANK_WEEK, req);
    }

    /// <summary>
    /// 请求每周排行榜翻页
    /// </summary>
    public void ReqPageTurnRankOfWeek(bool IsNext)
    {
        // Plays sound 52 as click feedback before the page moves.
        AudioManager.Instance.playMusicByID(52);
        if (IsNext)
        {
            curPageIndex++;
        }
        else
        {
            curPageIndex--;
        }
        // Same cache lookup as ReqDefaultRankOfWeek, after the index has moved. Example with 3
        // cached pages: moving from 1 to 2 gives IsPresioue true and IsNext false, since 2 < 2
        // fails.
        if (cacheRankOfWeek.ContainsKey(curPageIndex))
        {
            var evt = new GameEvent(200007, this);
            evt.data = new StudentUnionEventData()
            {
                IsPresioue = curPageIndex > 0,
                IsNext = curPageIndex < cachePageCountRankOfWeek - 1,
                listData = cacheRankOfWeek[curPageIndex]
            };

            TriggerEvent(evt);
            return;
        }

        var req = new torvatra.ReqGetUnionRankOfWeek()
        {
            Offset = curPageIndex,
            Count = pageCapacity
        };
        NetEngine.Instance.SendMsg((ushort)torvatra.ClientCmd.CMD_REQ_GET_UNION_RANK_WEEK, req);
    }
    #endregion

    /// <summary>
    /// Dispatch for every command registered in SetupNetListen. Each case decodes its own message
    /// type with readPBBody, then reports the result code as floating text, passes data to panels
    /// by GameEvent or TorvatraCustomEvent.ExecutePanelEvent, or edits MyUnionData; a result code
    /// without a case shows nothing.
    /// </summary>
    public void onPacketArrived(torvatra.ClientCmd cmd, Packet packet)
    {
        switch (cmd)
        {
            case torvatra.ClientCmd.CMD_RES_APPLY_UNION:
                {
                    torvatra.ResApplyUnion resApplyUnion = packet.readPBBody<torvatra.ResApplyUnion>();
                    // Each result code maps to its own floating text; nothing else changes on
                    // success or failure.
                    switch (resApplyUnion.iRet)
                    {
                        case torvatra.ResApplyUnion.enRetCode.enRetCode_OK:
                            MoveTextManager.Instance.Add2DTextDefault("申请成功！", 1f);
                            break;
                        case torvatra.ResApplyUnion.enRetCode.enRetCode_Fail:
                            MoveTextManager.Instance.Add2DTextDefault("申请失败！", 1f);
                            break;
                        case torvatra.ResApplyUnion.enRetCode.enRetCode_FailHaveApply:
                            MoveTextManager.Instance.Add2DTextDefault("重复申请！", 1f);
                            break;
                        case torvatra.ResApplyUnion.enRetCode.enRetCode_FailIsMember:
                            MoveTextManager.Instance.Add2DTextDefault("您已加入了学生会！", 1f);
                            break;
                        case torvatra.ResApplyUnion.enRetCode.enRetCode_FailNumLimit:
                            MoveTextManager.Instance.Add2DTextDefault("已满员！", 1f);
                            break;
                        case torvatra.ResApplyUnion.enRetCode.enRetCode_FailNoUnion:
                            MoveTextManager.Instance.Add2DTextDefault("学生会已不存在！", 1f);
                            break;
                        case torvatra.ResApplyUnion.enRetCode.enRetCode_FailUnRecruit:
                            MoveTextManager.Instance.Add2DTextDefault("暂停招募！", 1f);
                            break;
                        case torvatra.ResApplyUnion.enRetCode.enRetCode_FailLevel:
                            MoveTextManager.Instance.Add2DTextDefault("等级未达到5级！", 1f);
                            break;
                        case torvatra.ResApplyUnion.enRetCode.enRetCode_FailExitCD:
                            MoveTextManager.Instance.Add2DTextDefault("6小时内不能申请！", 1f);
                            break;
                    }
                }
                break;
            case torvatra.ClientCmd.CMD_RES_SEARCH_UNION:
                {
                    torvatra.ResSearchUnion resSearchUnion = packet.readPBBody<torvatra.ResSearchUnion>();
                    // intData 1 tells listeners the results came from the search in the add-union
                    // screen; the matching unions travel as listData.
                    GameEvent evt = new GameEvent(150001, this);
                    evt.intData = 1;    //1:在添加学生会界面搜索的结果
                    evt.data = new StudentUnionEventData()
                    {
                        listData = resSearchUnion.theUnion
                    };
                    TriggerEvent(evt);
                }
                break;
            case torvatra.ClientCmd.CMD_RES_CREATE_UNION:
                {
                    torvatra.ResCreateUnion resCreateUnion = packet.readPBBody<torvatra.ResCreateUnion>();
                    switch (resCreateUnion.iRet)
                    {
                        case torvatra.ResCreateUnion.enRetCode.enRetCode_OK:     //成功
                            // The new union id goes out as the event data; this handler does not
                            // itself write it into MyUnionData.
                            var evt = new GameEvent(200001, this);
                            evt.data = resCreateUnion.unionID;
                            TriggerEvent(evt);
                            MoveTextManager.Instance.Add2DTextDefault("创建成功！", 1f);
                            break;
                        case torvatra.ResCreateUnion.enRetCode.enRetCode_Fail:
                            MoveTextManager.Instance.Add2DTextDefault("创建失败！", 1f);
                            break;
                        case torvatra.ResCreateUnion.enRetCode.enRetCode_FailLevel:
                            MoveTextManager.Instance.Add2DTextDefault("等级未达到10级！", 1f);
                            break;
                        case torvatra.ResCreateUnion.enRetCode.enRetCode_FailCoin:
                            MoveTextManager.Instance.Add2DTextDefault("金币不足！", 1f);
                            break;
                        case torvatra.ResCreateUnion.enRetCode.enRetCode_FailIsMember:
                            MoveTextManager.Instance.Add2DTextDefault("已加入学生会！", 1f);
                            break;
                        case torvatra.ResCreateUnion.enRetCode.enRetCode_FailNameLimit:
                            MoveTextManager.Instance.Add2DTextDefault("名称超过七个字！", 1f);
                            break;
                        case torvatra.ResCreateUnion.enRetCode.enRetCode_FailNameSensitivity:
                            MoveTextManager.Instance.Add2DTextDefault("名称包含敏感字！", 1f);
                            break;
                        case torvatra.ResCreateUnion.enRetCode.enRetCode_FailNameEqual:
                            MoveTextManager.Instance.Add2DTextDefault("名称重复！", 1f);
                            break;
                    }
                }
                break;
            case torvatra.ClientCmd.CMD_RES_GET_MYUNION_INFO:
                {
                    torvatra.ResGetMyUnionInfo resGetMyUnionInfo = packet.readPBBody<torvatra.ResGetMyUnionInfo>();
                    switch (resGetMyUnionInfo.iRet)
                    {
                        case torvatra.ResGetMyUnionInfo.enRetCode.enRetCode_OK:     //成功
                            // The whole decoded response is handed to listeners, so the panel
                            // reads every union field straight from it.
                            GameEvent evt = new GameEvent(200002, this)
                            {
                                data = resGetMyUnionInfo,
                            };
                            TriggerEvent(evt);
                            break;
                        case torvatra.ResGetMyUnionInfo.enRetCode.enRetCode_Fail:
                            MoveTextManager.Instance.Add2DTextDefault("获取信息失败！", 1f);
                            break;
                        case torvatra.ResGetMyUnionInfo.enRetCode.enRetCode_FailNoUnion:
                            //清理掉没CMD_RES_QUIT_MYUNION的情形
                            ClearMyStudentUnion();
                            MoveTextManager.Instance.Add2DTextDefault("该学生会已不存在！", 1f);
                            break;
                        case torvatra.ResGetMyUnionInfo.enRetCode.enRetCode_FailNoInUnion:
                            //清理掉没CMD_RES_QUIT_MYUNION、CMD_RES_REMOVE_MEMBER的情形
                            ClearMyStudentUnion();
                            MoveTextManager.Instance.Add2DTextDefault("您已不是该学生会的成员！", 1f);
                            break;
                    }
                }
                break;
            case torvatra.ClientCmd.CMD_RES_EDIT_MYUNION_NOTICE:
                {
                    torvatra.ResEditMyUnionNotice resEditMyUnionNotice = packet.readPBBody<torvatra.ResEditMyUnionNotice>();
                    switch (resEditMyUnionNotice.iRet)
                    {
                        case torvatra.ResEditMyUnionNotice.enRetCode.enRetCode_OK:     //成功
                            // Success notifies the panel with no payload; the notice text is not
                            // stored by this class.
                            TorvatraCustomEvent.ExecutePanelEvent(cmd, null);
                            MoveTextManager.Instance.Add2DTextDefault("保存成功！", 1f);
                            break;
                        case torvatra.ResEditMyUnionNotice.enRetCode.enRetCode_Fail:
                            MoveTextManager.Instance.Add2DTextDefault("保存失败！", 1f);
                            break;
                        case torvatra.ResEditMyUnionNotice.enRetCode.enRetCode_FailNoRight:
                            MoveTextManager.Instance.Add2DTextDefault("没有权限！", 1f);
                            break;
                        case torvatra.ResEditMyUnionNotice.enRetCode.enRetCode_FailNoInUnion:
                            ClearMyStudentUnion();
                            MoveTextManager.Instance.Add2DTextDefault("您已不是该学生会的成员！", 1f);
                            break;
                    }
                }
                break;
            case torvatra.ClientCmd.CMD_RES_UPGRADE_MYUNION:
                {
                    torvatra.ResUpgradeMyUnion resUpgradeMyUnion = packet.readPBBody<torvatra.ResUpgradeMyUnion>();
                    switch (resUpgradeMyUnion.iRet)
                    {
                        case torvatra.ResUpgradeMyUnion.enRetCode.enRetCode_OK:     //成功
                            // The contribution value goes to the panel as a string, then UpLevel
                            // plays the level-up sound and effect; failure codes only show text.
                            TorvatraCustomEvent.ExecutePanelEvent(cmd, resUpgradeMyUnion.contribution.ToString());
                            UpLevel();
                            break;
                        case torvatra.ResUpgradeMyUnion.enRetCode.enRetCode_Fail:
                            MoveTextManager.Instance.Add2DTextDefault("升级失败！", 1f);
                            break;
                        case torvatra.ResUpgradeMyUnion.enRetCode.enRetCode_FailHonor:
                            MoveTextManager.Instance.Add2DTextDefault("荣誉值不足！", 1f);
                            break;
                        case torvatra.ResUpgradeMyUnion.enRetCode.enRetCode_FailContribution:
                            MoveTextManager.Instance.Add2DTextDefault("贡献值不足！", 1f);
                            break;
                        case torvatra.ResUpgradeMyUnion.enRetCode.enRetCode_FailNoRight:
                            MoveTextManager.Instance.Add2DTextDefault("没有权限！", 1f);
                            break;
                        case torvatra.ResUpgradeMyUnion.enRetCode.enRetCode_FailNoInUnion:
                            ClearMyStudentUnion();
                            MoveTextManager.Instance.Add2DTextDefault("您已不是该学生会的成员！", 1f);
                            break;
                    }
                }
                break;
            case torvatra.ClientCmd.CMD_RES_DONATE_MYUNION:
                {
                    torvatra.ResDonateMyUnion resDonateMyUnion = packet.readPBBody<torvatra.ResDonateMyUnion>();
                    switch (resDonateMyUnion.iRet)
                    {
                        case torvatra.ResDonateMyUnion.enRetCode.enRetCode_OK:     //成功       
                            // Both success codes pass myContribution to the panel; the second
                            // differs only in its longer message, shown for 2 seconds instead of
                            // 1.
                            TorvatraCustomEvent.ExecutePanelEvent(cmd, resDonateMyUnion.myContribution);
                            MoveTextManager.Instance.Add2DTextDefault("捐献成功！", 1f);
                            break;
                        case torvatra.ResDonateMyUnion.enRetCode.enRetCode_OKButNoMyDonate:     //成功但今天已达到 3000 金
                            TorvatraCustomEvent.ExecutePanelEvent(cmd, resDonateMyUnion.myContribution);
                            MoveTextManager.Instance.Add2DTextDefault("捐献成功，今天达到 3000 金，再次捐献将不会增加个人贡献值！", 2f);
                            break;
                        case torvatra.ResDonateMyUnion.enRetCode.enRetCode_Fail:
                            MoveTextManager.Instance.Add2DTextDefault("捐献失败！", 1f);
                            break;
                    }
                }
                break;
            case torvatra.ClientCmd.CMD_RES_UPDUTY_MYUNION:
                {
                    torvatra.ResUpMyDuty resUpMyDuty = packet.readPBBody<torvatra.ResUpMyDuty>();
                    switch (resUpMyDuty.iRet)
                    {
                        case torvatra.ResUpMyDuty.enRetCode.enRetCode_OK:     //成功
                            // On success only the contribution value reaches the panel; in this
                            // class MyUnionData.unionDuty is changed only by the
                            // CMD_PSH_CHANGE_MYUNION_INFO handler.
                            TorvatraCustomEvent.ExecutePanelEvent(cmd, resUpMyDuty.myContribution);
                            MoveTextManager.Instance.Add2DTextDefault("升职成功！", 1f);
                            break;
                        case torvatra.ResUpMyDuty.enRetCode.enRetCode_Fail:
                            MoveTextManager.Instance.Add2DTextDefault("升职失败！", 1f);
                            break;
                        case torvatra.ResUpMyDuty.enRetCode.enRetCode_FailContribution:
                            MoveTextManager.Instance.Add2DTextDefault("我的贡献不足！", 1f);
                            break;
                    }
                }
                break;
            case torvatra.ClientCmd.CMD_RES_TAKE_MYUNION_EXP:
                {
                    torvatra.ResTakeMyUnionExp resTakeMyUnionExp = packet.readPBBody<torvatra.ResTakeMyUnionExp>();
                    switch (resTakeMyUnionExp.iRet)
                    {
                        case torvatra.ResTakeMyUnionExp.enRetCode.enRetCode_OK:
                            // Success notifies the panel with no data; a lost membership clears
                            // the local union record.
                            TorvatraCustomEvent.ExecutePanelEvent(cmd, null);
                            MoveTextManager.Instance.Add2DTextDefault("领取成功！", 1f);
                            break;
                        case torvatra.ResTakeMyUnionExp.enRetCode.enRetCode_Fail:
                            MoveTextManager.Instance.Add2DTextDefault("领取失败！", 1f);
                            break;
                        case torvatra.ResTakeMyUnionExp.enRetCode.enRetCode_FailNoInUnion:
                            ClearMyStudentUnion();
                            MoveTextManager.Instance.Add2DTextDefault("您已不是该学生会的成员！", 1f);
                            break;
                    }
                }
                break;
            case torvatra.ClientCmd.CMD_RES_GET_MYUNION_MEMBERLIST:
                {
                    torvatra.ResGetMyUnionMemberRank reuslt = packet.readPBBody<torvatra.ResGetMyUnionMemberRank>();
                    if (!isOnlyOnlieState)
                    {
                        // Page count is AllCount / 10 rounded up. Example: AllCount 23 gives 3
                        // pages, so pages 0 and 1 get IsNext true and page 2 gets false;
                        // IsPresioue is false only on page 0.
                        int pageCount = Mathf.CeilToInt(reuslt.AllCount / (float)StudentUnionManager.pageCapacity);
                        var evtData = new SU_MemberEventData();
                        evtData.IsPresioue = curPageIndex > 0;
                        evtData.IsNext = curPageIndex < pageCount - 1;
                        evtData.listData = reuslt.MemberRankingList;
                        var evt = new GameEvent(200003, this);
                        evt.data = evtData;
                        TriggerEvent(evt);
                    }
                    else
                    {   //在线的成员
                        // Online mode keeps only entries whose lineType is enOnLine out of the up
                        // to 40 rows requested; this event does not set the paging flags.
                        List<torvatra.UnionMemberRankingInfo> onlineList = new List<torvatra.UnionMemberRankingInfo>();
                        foreach (var item in reuslt.MemberRankingList)
                        {
                            if (item.lineType == torvatra.UnionMemberRankingInfo.enLineType.enOnLine)
                            {
                                onlineList.Add(item);
                            }
                        }
                        var evt = new GameEvent(200003, this);
                        evt.data = new SU_MemberEventData()
                        {
                            listData = onlineList
                        };
                        TriggerEvent(evt);
                    }
                }
                break;

            case torvatra.ClientCmd.CMD_RES_SET_VICECHAIRMAN:
                {
                    torvatra.ResSetViceChairman reuslt = packet.readPBBody<torvatra.ResSetViceChairman>();
                    // Failed ids are turned into names first; ids never passed to AddMemberPair
                    // are dropped, so the failure text appears only when at least one failed id
                    // has a known name.
                    var resultNames = GetFailNames(reuslt.FailList);
                    string prepose = string.Empty;
                    // The result code only picks the prefix line of the failure text;
                    // enRetCode_Fail leaves it empty and success shows its own text as well.
                    switch (reuslt.iRet)
                    {
                        case torvatra.ResSetViceChairman.enRetCode.enRetCode_OK:
                            MoveTextManager.Instance.Add2DTextDefault("任命成功！", 1f);
                            break;
                        case torvatra.ResSetViceChairman.enRetCode.enRetCode_Fail:
                            break;
                        case torvatra.ResSetViceChairman.enRetCode.enRetCode_FailNum:
                            prepose = "副主席数量超出2个！\n";
                            break;
                        case torvatra.ResSetViceChairman.enRetCode.enRetCode_FailHasViceChairman:
                            prepose = "当前人员包含副主席！\n";
                            break;
                    }
                    if (!string.IsNullOrEmpty(resultNames.Trim()))
                    {
                        MoveTextManager.Instance.Add2DTextDefault(prepose + resultNames + " 任命失败！", 1.5f);
                    }

                    // Reload the current page only when at least one selected member changed.
                    // Example: 3 selected with 1 in FailList reloads; 3 selected with 3 in
                    // FailList does not.
                    if (reuslt.FailList.Count != memberSelectCount)
                    {
                        ReqMemberList(curPageIndex);    //SetViceChairman
                    }
                }
                break;
            case torvatra.ClientCmd.CMD_RES_DOWN_MEMBER:
                {
                    // Same flow as the vice-chairman case: names for failed ids, a prefix from the
                    // result code, then a reload when fewer than memberSelectCount failed.
                    torvatra.ResDownMember reuslt = packet.readPBBody<torvatra.ResDownMember>();
                    var resultNames = GetFailNames(reuslt.FailList);
                    string prepose = string.Empty;
                    switch (reuslt.iRet)
                    {
                        case torvatra.ResDownMember.enRetCode.enRetCode_OK:
                            MoveTextManager.Instance.Add2DTextDefault("降职成功！", 1f);
                            break;
                        case torvatra.ResDownMember.enRetCode.enRetCode_Fail:
                            break;
                        case torvatra.ResDownMember.enRetCode.enRetCode_FailOver:
                            prepose = "您的权限不足\n";
                            break;
                        case torvatra.ResDownMember.enRetCode.enRetCode_FailLowLimit:
                            prepose = "包含最低的职位\n";
                            break;
                    }
                    if (!string.IsNullOrEmpty(resultNames.Trim()))
                    {
                        MoveTextManager.Instance.Add2DTextDefault(prepose + resultNames + " 降职失败！", 1.5f);
                    }

                    if (reuslt.FailList.Count != memberSelectCount)
                    {
                        ReqMemberList(curPageIndex);    //CMD_RES_DOWN_MEMBER
                    }
                }
                break;
            case torvatra.ClientCmd.CMD_RES_REMOVE_MEMBER:
                {
                    // Same flow as the vice-chairman case, with the daily removal limit as one of
                    // the prefixes.
                    torvatra.ResRemoveMember reuslt = packet.readPBBody<torvatra.ResRemoveMember>();
                    var resultNames = GetFailNames(reuslt.FailList);
                    string prepose = string.Empty;
                    switch (reuslt.iRet)
                    {
                        case torvatra.ResRemoveMember.enRetCode.enRetCode_OK:
                            MoveTextManager.Instance.Add2DTextDefault("开除成功！", 1f);
                            break;
                        case torvatra.ResRemoveMember.enRetCode.enRetCode_Fail:
                            break;
                        case torvatra.ResRemoveMember.enRetCode.enRetCode_FailOver:
                            prepose = "您的权限不足\n";
                            break;
                        case torvatra.ResRemoveMember.enRetCode.enRetCode_FailRemoveNumLimit:
                            prepose = "一天最多开除10个人\n";
                            break;
                    }
                    if (!string.IsNullOrEmpty(resultNames.Trim()))
                    {
                        MoveTextManager.Instance.Add2DTextDefault(prepose + resultNames + " 开除失败！", 1.5f);
                    }

                    if (reuslt.FailList.Count != memberSelectCount)
                    {
                        ReqMemberList(curPageIndex);    //CMD_RES_REMOVE_MEMBER
                    }
                }
                break;
            case torvatra.ClientCmd.CMD_RES_CHANGE_CHAIRMAN:
                {
                    torvatra.ResChangeChairman reuslt = packet.readPBBody<torvatra.ResChangeChairman>();
                    switch (reuslt.iRet)
                    {
                        case torvatra.ResChangeChairman.enRetCode.enRetCode_OK:
                            // A transfer changes duties on the page, so the current page is
                            // requested again before the success text shows.
                            ReqMemberList(curPageIndex);    //ResChangeChairman
                            MoveTextManager.Instance.Add2DTextDefault("转让成功！", 1f);
                            break;
                        case torvatra.ResChangeChairman.enRetCode.enRetCode_Fail:
                            MoveTextManager.Instance.Add2DTextDefault("转让失败！", 1f);
                            break;
                    }
                }
                break;
            case torvatra.ClientCmd.CMD_RES_GET_MYUNIONLOG:
                {
                    torvatra.ResGetMyUnionLog reuslt = packet.readPBBody<torvatra.ResGetMyUnionLog>();
                    // The log list is flattened into one rich-text string by ParseMyUnionLog
                    // before it goes out as event 200004.
                    var evt = new GameEvent(200004, this)
                    {
                        data = ParseMyUnionLog(reuslt.logList)
                    };
                    TriggerEvent(evt);
                }
                break;

            case torvatra.ClientCmd.CMD_RES_GET_MYUNION_APPLYLIST:
                {
                    torvatra.ResGetMyUnionApplyList reuslt = packet.readPBBody<torvatra.ResGetMyUnionApplyList>();
                    // The applicant list goes to the panel unchanged, as the event data.
                    var evt = new GameEvent(200005, this);
                    evt.intData = 0;//0是初始化界面，1是刷新界面
                    evt.data = reuslt.myUnionApplyList;
                    TriggerEvent(evt);
                }
                break;

            case torvatra.ClientCmd.CMD_RES_AGREE_MYUNION_APPLYLIST:
                {
                    torvatra.ResAgreeMyUnionApply reuslt = packet.readPBBody<torvatra.ResAgreeMyUnionApply>();
                    switch (reuslt.iRet)
                    {
                        case torvatra.ResAgreeMyUnionApply.enRetCode.enRetCode_OK:
                            MoveTextManager.Instance.Add2DTextDefault("添加成功！", 1f);
                            break;
                        case torvatra.ResAgreeMyUnionApply.enRetCode.enRetCode_Fail:
                            MoveTextManager.Instance.Add2DTextDefault("添加失败！", 1f);
                            break;
                        case torvatra.ResAgreeMyUnionApply.enRetCode.enRetCode_FailHasUnion:
                            MoveTextManager.Instance.Add2DTextDefault("添加失败，包含已经有学生会的玩家！", 1f);
                            break;
                    }
                    // Skipped when every selected applicant failed. Otherwise the failed ids are
                    // taken out of applySelectedList and a data-less refresh event is fired.
                    // Example: 4 selected with 1 failed leaves 3 ids in the list and fires intData
                    // 1.
                    if (applySelectedList.Count != reuslt.FailList.Count)
                    {
                        foreach (var item in reuslt.FailList)
                        {
                            applySelectedList.Remove(item);
                        }
                        var evt = new GameEvent(200005, this);
                        evt.intData = 1;//0是初始化界面，1是刷新界面
                        TriggerEvent(evt);
                    }
                }
                break;

            case torvatra.ClientCmd.CMD_RES_REFUSE_MYUNION_APPLYLIST:
                {
                    torvatra.ResRefuseMyUnionApply reuslt = packet.readPBBody<torvatra.ResRefuseMyUnionApply>();
                    switch (reuslt.iRet)
                    {
                        case torvatra.ResRefuseMyUnionApply.enRetCode.enRetCode_OK:
                            MoveTextManager.Instance.Add2DTextDefault("拒绝成功！", 1f);
                            break;
                        case torvatra.ResRefuseMyUnionApply.enRetCode.enRetCode_Fail:
                            MoveTextManager.Instance.Add2DTextDefault("拒绝失败！", 1f);
                            break;
                    }
                    // Same selection update and refresh as the agree case.
                    if (applySelectedList.Count != reuslt.FailList.Count)
                    {
                        foreach (var item in reuslt.FailList)
                        {
                            applySelectedList.Remove(item);
                        }
                        var evt = new GameEvent(200005, this);
                        evt.intData = 1;//0是初始化界面，1是刷新界面
                        TriggerEvent(evt);
                    }
                }
                break;
            case torvatra.ClientCmd.CMD_RES_DISSOVE_MYUNION:
                {
                    torvatra.ResDissoveMyUnion reuslt = packet.readPBBody<torvatra.ResDissoveMyUnion>();
                    switch (reuslt.iRet)
                    {
                        case torvatra.ResDissoveMyUnion.enRetCode.enRetCode_OK:
                            // Only the success code clears the local union record; failure leaves
                            // it untouched.
                            ClearMyStudentUnion();
                            MoveTextManager.Instance.Add2DTextDefault("学生会解散成功！", 1f);
                            break;
                        case torvatra.ResDissoveMyUnion.enRetCode.enRetCode_Fail:
                            MoveTextManager.Instance.Add2DTextDefault("学生会解散失败！", 1f);
                            break;
                    }
                }
                break;
            case torvatra.ClientCmd.CMD_RES_QUIT_MYUNION:
                {
                    torvatra.ResQuitMyUnion reuslt = packet.readPBBody<torvatra.ResQuitMyUnion>();
                    switch (reuslt.iRet)
                    {
                        case torvatra.ResQuitMyUnion.enRetCode.enRetCode_OK:
                            // Only the success code clears the local union record; failure leaves
                            // it untouched.
                            ClearMyStudentUnion();
                            MoveTextManager.Instance.Add2DTextDefault("退出学生会成功！", 1f);
                            break;
                        case torvatra.ResQuitMyUnion.enRetCode.enRetCode_Fail:
                            MoveTextManager.Instance.Add2DTextDefault("退出学生会失败！", 1f);
                            break;
                    }
                }
                break;

            case torvatra.ClientCmd.CMD_RES_GET_MYUNION_TASKINFO:
                {
                    torvatra.ResGetMyUnionTaskInfo reuslt = packet.readPBBody<torvatra.ResGetMyUnionTaskInfo>();

                    // With the union panel open the full task info goes to it as event 200006;
                    // otherwise the answer only updates the main-menu red point.
                    if (isMeOpen)
                    {
                        var evt = new GameEvent(200006, this)
                        {
                            data = reuslt,
                        };
                        TriggerEvent(evt);
                    }
                    else
                    {
                        RefreshMainIconRedPoint(reuslt);
                    }

                }
                break;
            case torvatra.ClientCmd.CMD_RES_RECEIVE_MYUNION_ONETAKE:
                {
                    torvatra.ResReceiveMyUnionTask reuslt = packet.readPBBody<torvatra.ResReceiveMyUnionTask>();
                    switch (reuslt.iRet)
                    {
                        case torvatra.ResReceiveMyUnionTask.enRetCode.enRetCode_OK:
                            // Success notifies the panel with no data; the failure codes only show
                            // text.
                            TorvatraCustomEvent.ExecutePanelEvent(cmd, null);
                            MoveTextManager.Instance.Add2DTextDefault("接受成功！", 1f);
                            break;
                        case torvatra.ResReceiveMyUnionTask.enRetCode.enRetCode_Fail:
                            MoveTextManager.Instance.Add2DTextDefault("接受失败！", 1f);
                            break;
                        case torvatra.ResReceiveMyUnionTask.enRetCode.enRetCode_FailCD:
                            MoveTextManager.Instance.Add2DTextDefault("接受失败，30分钟之后再接！", 1f);
                            break;
                        case torvatra.ResReceiveMyUnionTask.enRetCode.enRetCode_FailDiamond:
                            MoveTextManager.Instance.Add2DTextDefault("接受失败，钻石不足！", 1f);
                            break;
                    }
                }
                break;
            case torvatra.ClientCmd.CMD_RES_GIVEUP_MYUNION_ONETAKE:
                {
                    torvatra.ResGiveUpMyUnionTask reuslt = packet.readPBBody<torvatra.ResGiveUpMyUnionTask>();
                    switch (reuslt.iRet)
                    {
                        case torvatra.ResGiveUpMyUnionTask.enRetCode.enRetCode_OK:
                            // Success notifies the panel with no data; failure only shows text.
                            TorvatraCustomEvent.ExecutePanelEvent(cmd, null);
                            MoveTextManager.Instance.Add2DTextDefault("放弃成功！", 1f);
                            break;
                        case torvatra.ResGiveUpMyUnionTask.enRetCode.enRetCode_Fail:
                            MoveTextManager.Instance.Add2DTextDefault("放弃失败！", 1f);
                            break;
                    }
                }
                break;
            case torvatra.ClientCmd.CMD_RES_TAKE_MYUNION_AWARD:
                {
                    torvatra.ResTakeMyUnionAward reuslt = packet.readPBBody<torvatra.ResTakeMyUnionAward>();
                    switch (reuslt.iRet)
                    {
                        case torvatra.ResTakeMyUnionAward.enRetCode.enRetCode_OK:
                            // Success notifies the panel with no data; the reset code only shows
                            // text.
                            TorvatraCustomEvent.ExecutePanelEvent(cmd, null);
                            MoveTextManager.Instance.Add2DTextDefault("领取成功！", 1f);
                            break;
                        case torvatra.ResTakeMyUnionAward.enRetCode.enRetCode_Fail:
                            MoveTextManager.Instance.Add2DTextDefault("领取失败！", 1f);
                            break;
                        case torvatra.ResTakeMyUnionAward.enRetCode.enRetCode_Reset:
                            MoveTextManager.Instance.Add2DTextDefault("数据已重置！", 1f);
                            break;
                    }
                }
                break;
            case torvatra.ClientCmd.CMD_RES_GET_UNION_RANK_WEEK:	//周排行榜
                {
                    var reuslt = packet.readPBBody<torvatra.ResGetUnionRankOfWeek>();
                    // Only the first answer for a page is cached and sets the page count; a later
                    // answer for a page already cached is decoded but the event still shows the
                    // stored list.
                    if (!cacheRankOfWeek.ContainsKey(curPageIndex))
                    {
                        // Example: AllCount 25 gives 25 / 10 = 2.5, rounded up to 3 pages.
                        cachePageCountRankOfWeek = Mathf.CeilToInt(reuslt.AllCount / (float)StudentUnionManager.pageCapacity);
                        cacheRankOfWeek.Add(curPageIndex, reuslt.UnionRankingList);
                    }

                    var evtData = new StudentUnionEventData();
                    evtData.IsPresioue = curPageIndex > 0;
                    evtData.IsNext = curPageIndex < cachePageCountRankOfWeek - 1;
                    // The event always reads from the cache, so the list shown is the one stored
                    // for curPageIndex.
                    evtData.listData = cacheRankOfWeek[curPageIndex];
                    var evt = new GameEvent(200007, this);
                    evt.data = evtData;

                    TriggerEvent(evt);
                }
                break;
            case torvatra.ClientCmd.CMD_PSH_CHANGE_MYUNION_INFO:
                {
                    torvatra.PushChangeMyUnionInfo reuslt = packet.readPBBody<torvatra.PushChangeMyUnionInfo>();
                    // unionID 0 in the push means the player no longer has a union; any other id
                    // keeps the union and only replaces the duty.
                    if (reuslt.unionID == 0)
                    {
                        ClearMyStudentUnion();
                        MoveTextManager.Instance.Add2DTextDefault("您已被踢出学生会！", 1f);
                    }
                    else
                    {
                        MyUnionData.unionDuty = reuslt.duty;
                        MoveTextManager.Instance.Add2DTextDefault("您的职位已更改为 " + UnionDataHandler.DutyToString(reuslt.duty) + " !", 1f);
                    }
                }
                break;

            case torvatra.ClientCmd.CMD_PSH_HAVE_NEW_UNION:
                {
                    torvatra.PushHaveNewUnion reuslt = packet.readPBBody<torvatra.PushHaveNewUnion>();
                    // Joining is written straight into the shared record with the basic member
                    // duty; the top screen is popped and the welcome text shown only while the
                    // union panel is open.
                    MyUnionData.unionID = reuslt.unionID;
                    MyUnionData.unionName = reuslt.unionName;
                    MyUnionData.unionDuty = torvatra.enUnionDuty.enUnionDuty_Member;
                    if (isMeOpen)
                    {
                        UIManager.Instance.pop();
                        MoveTextManager.Instance.Add2DTextDefault("您已成功加入学生会 " + reuslt.unionName + "！", 1f);
                    }
                }
                break;
            case torvatra.ClientCmd.CMD_PSH_COMPLETE_UNIONTASK:
                {
                    // The packet body is not decoded; only the text is shown.
                    MoveTextManager.Instance.Add2DTextDefault("您有已完成的任务！", 1f);
                }
                break;
        }
    }

    /// <summary>
    /// Shared clean-up for every way of losing the union: resets id, name and duty on the
    /// DmRuntimeData record, re-enables the move joystick and camera controller, and pops the top
    /// UI screen while isMeOpen is set. With unionID back at 0, GetStudentTaskInfo stops sending
    /// requests.
    /// </summary>
    private void ClearMyStudentUnion()
    {
        MyUnionData.unionID = 0;
        MyUnionData.unionName = string.Empty;
        MyUnionData.unionDuty = torvatra.enUnionDuty.enUnionDuty_Chairman;
        MoveJoystickController.Instance.EnableMoveJoystick(true);
        MoveJoystickController.Instance.EnableCameraController(true);

        if (isMeOpen)
        {
            UIManager.Instance.pop();
        }
    }

    /// <summary>
    /// 解析日志
    /// </summary>
    private string ParseMyUnionLog(List<torvatra.LogMsg> msgList)
    {
        // Builds one rich-text string where each entry starts with its time as yyyy-MM-dd HH:mm,
        // then the operator name in a colour tag and the action; every branch ends in a newline.
        // An empty list gives an empty string.
        StringBuilder logSB = new StringBuilder();

        foreach (var item in msgList)
        {
            // logTime is converted by UnixTime.ConvertIntDateTime before formatting.
            logSB.Append(UnixTime.ConvertIntDateTime(item.logTime).ToString("yyyy-MM-dd HH:mm"));
            switch (item.iOper)
            {
                case torvatra.LogMsg.enOperation.enCreate:
                    logSB.AppendFormat(" <color=yellow>{0}</color> 创建了学生会\n", item.operName);
                    break;
                case torvatra.LogMsg.enOperation.enEditNotice:
                    logSB.AppendFormat(" <color=yellow>{0}</color> 编辑了公告\n", item.operName);
                    break;
                case torvatra.LogMsg.enOperation.enUpLevel:
                    // Level-up entries show the new level number instead of an operator name.
                    logSB.AppendFormat(" 学生会升到{0}级了\n", item.curLevel);
                    break;
                case torvatra.LogMsg.enOperation.enDonate:
                    logSB.AppendFormat(" <color=yellow>{0}</color> 捐献了 <color=bule>{1}</color> 金币\n", item.operName, item.contribution);
                    break;
                case torvatra.LogMsg.enOperation.enUpDuty:
                    logSB.AppendFormat(" <color=yellow>{0}</color> 升职成为 <color=bule>{1}</color> \n", item.operName, UnionDataHandler.DutyToString(item.duty));
                    break;
                case torvatra.LogMsg.enOperation.enUpViceChairman:
                    logSB.AppendFormat(" <color=yellow>{0}</color> 被任命为 <color=bule>副主席</color> \n", item.operName);
                    break;
                case torvatra.LogMsg.enOperation.enDownMember:
                    logSB.AppendFormat(" <color=yellow>{0}</color> 降职成为 <color=red>{1}</color> \n", item.operName, UnionDataHandler.DutyToString(item.duty));
                    break;
                case torvatra.LogMsg.enOperation.enRemoveMember:
                    logSB.AppendFormat(" <color=yellow>{0}</color> 被踢出学生会\n", item.operName);
                    break;
                case torvatra.LogMsg.enOperation.enChangeChairman:
                    logSB.AppendFormat(" <color=yellow>{0}</color> 被转让成为 <color=bule>主席</color> \n", item.operName);
                    break;
                case torvatra.LogMsg.enOperation.enAddMember:
                    logSB.AppendFormat(" <color=yellow>{0}</color> 加入学生会\n", item.operName);
                    break;
                case torvatra.LogMsg.enOperation.enQuitMember:
                    logSB.AppendFormat(" <color=yellow>{0}</color> 退出学生会\n", item.operName);
                    break;
                case torvatra.LogMsg.enOperation.enFinishTask:
                    logSB.AppendFormat(" <color=yellow>{0}</color> 完成任务 <color=blue>{1}</color> \n", item.operName, item.taskName);
                    break;
                // An unknown operation code still gets its timestamp, followed by a fixed text
                // line, so each list item yields exactly one line.
                default:
                    logSB.AppendLine("违法的消息！");
                    break;
            }
        }
        return logSB.ToString();
    }

    /// <summary>
    /// A uid already stored is ignored, so the name kept is the first one recorded for it.
    /// </summary>
    public void AddMemberPair(ulong uid, string name)
    {
        if (!memberIdNamePair.ContainsKey(uid))
        {
            memberIdNamePair.Add(uid, name);
        }
    }

    /// <summary>
    /// Looks up each id in memberIdNamePair and joins the names found with " , ". Example: ids 5
    /// and 9 with only 5 stored as "A" gives "A"; when no id is found the result is string.Empty.
    /// </summary>
    string GetFailNames(List<ulong> uidList)
    {
        var tempNames = new List<string>();
        foreach (var item in uidList)
        {
            if (memberIdNamePair.ContainsKey(item))
            {
                tempNames.Add(memberIdNamePair[item]);
            }
        }
        if (tempNames.Count > 0)
        {
            return string.Join(" , ", tempNames.ToArray());
        }
        else
        {
            return string.Empty;
        }

    }

    /// <summary>
    /// Plays sound 67 and instantiates the level-up prefab under GlobalVar.center with
    /// worldPositionStays false, then resets scale and position so it sits at the parent's centre
    /// at its own size. The instance is not kept by this class.
    /// </summary>
    void UpLevel()
    {
        AudioManager.Instance.playMusicByID(67);
        var gameObj = ClientTool.PureLoad("Prefabs/PublicPrefabs/studentUnionUpLv");
        var tempGal = GameObject.Instantiate(gameObj).transform;
        tempGal.SetParent(GlobalVar.center.transform, false);
        tempGal.localScale = Vector3.one;
        tempGal.localPosition = Vector3.zero;
    }

    #region 每日任务

    /// <summary>
    /// Sends the task info request only when MyUnionData has a non-zero unionID; onPacketArrived
    /// routes the answer by isMeOpen.
    /// </summary>
    public void GetStudentTaskInfo()
    {
        if (MyUnionData.unionID == 0)   //未在学生会
            return;

        var req = new torvatra.ReqGetMyUnionTaskInfo()
        {
            unionID = MyUnionData.unionID
        };
        NetEngine.Instance.SendMsg((ushort)torvatra.ClientCmd.CMD_REQ_GET_MYUNION_TASKINFO, req);
    }

    /// <summary>
    /// Sets main-menu red point 1007: a VPoint if any task is Finished, a normal point if none is
    /// Finished but at least one is Received, otherwise hidden. The loop stops at the first
    /// Finished task since nothing outranks it. Example: states Received then Finished give a
    /// VPoint.
    /// </summary>
    void RefreshMainIconRedPoint(torvatra.ResGetMyUnionTaskInfo data)
    {
        var isHaveFinish = false;
        var isHaveReceived = false;
        foreach (var itemTaskInfo in data.unionTaskInfoList)
        {
            if (itemTaskInfo.TaskState == torvatra.UnionTaskInfo.enUnionTaskState.enTaskState_Finished)
            {
                isHaveFinish = true;
                break;
            }
            else if (itemTaskInfo.TaskState == torvatra.UnionTaskInfo.enUnionTaskState.enTaskState_Received)
            {
                isHaveReceived = true;
            }
        }

        if (isHaveFinish)
        {
            MainMenuNewManager.Instance.ShowRedPointById(1007, true, RedPointType.VPoint);
        }
        else if (!isHaveFinish && isHaveReceived)
        {
            MainMenuNewManager.Instance.ShowRedPointById(1007, true, RedPointType.NormalPoint);
        }
        else
        {
            MainMenuNewManager.Instance.ShowRedPointById(1007, false, RedPointType.NormalPoint);
        }
    }

    #endregion
}
