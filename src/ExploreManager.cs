/*
 * Client side of exploration. It loads the static explore config, requests the explore list and
 * chest openings, and routes server replies to the attached ExploreUI or to text messages. reqOpen
 * records the open type and count, so a later not-enough-currency reply can name gold for a normal
 * open or diamonds for a good one. The singleton is created lazily, and init must run before
 * replies can arrive because it registers the handlers. When an open fails while the novice guide
 * is at points 8011–8999 with its UI shown, the guide is hidden and touch on the explore UI is
 * turned back on.
 */
using System.Collections.Generic;
using UnityEngine;
using ValnoZa;
using torvatra;

public class ExploreManager : EventDispatcher, IPacketReceiver
{
    private static ExploreManager _instance;
    public List<rallavio.EXPLORE_INFO> _exploreStaticList;
    public ExploreUI _exploreUI;
    public int _openCount;
    public int _timeNormal;
    public int _timeGood;
    public List<DB_ExploreInfo> exploList;
    public DB_ExploreInfo _currentOpenEx;
    public List<ExploreList> _ExploreList;
    /// <summary>
    /// Set by reqOpen and read only when a reply reports not enough currency.
    /// </summary>
    private enExploreType curExploreType;

    public static ExploreManager Instance
    {
        get
        {
            if (_instance == null)
            {
                // Construction does not call init; callers must call it to load config and
                // register handlers.
                _instance = new ExploreManager();
            }
            return _instance;
        }
    }

    public void init()
    {
        _exploreStaticList = DataManager.Instance.ReadOneDataConfig<rallavio.EXPLORE_INFO_ARRAY>("rallavio_explore").items;
        NetEngine dispatcher = NetEngine.Instance;
        dispatcher.addPacketReceiver(ClientCmd.CMD_RES_GET_EXPLORELIST, this);//获取探索列表  
        dispatcher.addPacketReceiver(ClientCmd.CMD_RES_EXPLORE_OPEN, this);//打开探索宝箱  
    }

    public void onPacketArrived(ClientCmd cmd, Packet packet)
    {
        if (cmd == ClientCmd.CMD_RES_GET_EXPLORELIST)
        {
            ResGetExploreList res = packet.readPBBody<ResGetExploreList>();
            exploList = res.exploreInfo;
            // The list is always stored, and the view refreshes only when a UI is attached;
            // Unity's bool check also treats a destroyed UI as absent.
            if (_exploreUI)
            {
                _exploreUI.updateView(exploList);
            }
        }
        else if (cmd == ClientCmd.CMD_RES_EXPLORE_OPEN)
        {
            ResGetOpenExplore res = packet.readPBBody<ResGetOpenExplore>();
            if (res.iRet == 0)
            {
                // Both fields are stored before openSuccess so the UI can read them.
                _currentOpenEx = res.exploreInfo;
                _ExploreList = res.exploreList;
                _exploreUI.openSuccess();
            }
            else
            {
                if (res.iRet == ResGetOpenExplore.enRetCode.enRetCode_Fail)
                {
                    MoveTextManager.Instance.Add2DTextDefault("打开失败", 1.0f);
                }
                else if (res.iRet == ResGetOpenExplore.enRetCode.enRetCode_NotTime)
                {
                    MoveTextManager.Instance.Add2DTextDefault("免费时间没到", 1.0f);
                }
                else if (res.iRet == ResGetOpenExplore.enRetCode.enRetCode_NotDay)
                {
                    MoveTextManager.Instance.Add2DTextDefault("今日免费次数开启完", 1.0f);
                }
                else if (res.iRet == ResGetOpenExplore.enRetCode.enRetCode_NotGold)
                {
                    // Explore types other than normal and good produce no message.
                    switch (curExploreType)
                    {
                        case enExploreType.enExploreType_normal:
                            MoveTextManager.Instance.Add2DTextDefault("金币不足 ", 1.0f);
                            break;
                        case enExploreType.enExploreType_good:
                            MoveTextManager.Instance.Add2DTextDefault("钻石不足 ", 1.0f);
                            break;
                    }
                }
                else if (res.iRet == ResGetOpenExplore.enRetCode.enRetCode_NotPacketSpace)
                {
                    MoveTextManager.Instance.Add2DTextDefault("背包空间不足 ", 1.0f);
                }
            }
            // Both bounds are exclusive: point 8010 and point 9000 do not trigger this.
            if (res.iRet != 0 && NoviceGuideManager.Instance.getCurrentPoint() > 8010 && NoviceGuideManager.Instance.getCurrentPoint() < 9000 && NoviceGuideManager.Instance._noviceGuideUI.gameObject.activeSelf)
            {
                NoviceGuideManager.Instance.isOpenGuideUI(false);
                _exploreUI.touch(true);
            }
        }
    }

    /// <summary>
    /// 探索列表
    /// </summary>
    public void reqExplore()
    {
        ReqGetExploreList m = new ReqGetExploreList();
        NetEngine.Instance.SendMsg<ReqGetExploreList>((ushort)ClientCmd.CMD_REQ_GET_EXPLORELIST, m);
    }

    public void reqOpen(enExploreType enExploreType,int openCount)
    {
        curExploreType = enExploreType;
        _openCount = openCount;
        ReqGetOpenExplore m = new ReqGetOpenExplore();
        m.exploreType = enExploreType;
        m.openCount = openCount;
        NetEngine.Instance.SendMsg<ReqGetOpenExplore>((ushort)ClientCmd.CMD_REQ_EXPLORE_OPEN, m);
    }

    /// <summary>
    /// Formats seconds as hh:mm:ss; for example, 3725 gives h=1, m=2, s=5, shown as "01:02:05".
    /// Zero or negative input gives "00:00:00". Hours are not capped, so 360000 gives "100:00:00".
    /// </summary>
    public string timeToString(int time)
    {
        string strNormal = "00:00:00";
        if (time <= 0)
        {
            return strNormal;
        }
        int h = time / 3600;
        int m = (time % 3600) / 60;
        // Taking modulo 3600 and then 60 gives the same result as time % 60.
        int s = (time % 3600) % 60;
        string hstr = "" + h;
        string mstr = "" + m;
        string sstr = "" + s;

        if (h < 10)
        {
            hstr = "0" + hstr;
        }
        if (m < 10)
        {
            mstr = "0" + mstr;
        }
        if (s < 10)
        {
            sstr = "0" + sstr;
        }
        strNormal = hstr + ":" + mstr + ":" + sstr;
        return strNormal;
    }

    public void openExploreUI()
    {
        // Below level 5 the movement and camera controls are switched back on so the player can
        // keep moving. Otherwise they are switched off before the explore UI is pushed.
        if (DmRuntimeData.Instance.getActorBasicData().level < 5)
        {
            MoveTextManager.Instance.Add2DTextDefault("探索5级才开放！", 1.0f);
            MoveJoystickController.Instance.EnableMoveJoystick(true);
            MoveJoystickController.Instance.EnableCameraController(true);
            return;
        }
        MoveJoystickController.Instance.EnableMoveJoystick(false);
        MoveJoystickController.Instance.EnableCameraController(false);
        UIManager.Instance.push("Explore", "Prefabs/ModulePrefabs/Explore/exploreUI", null);
    }
}
