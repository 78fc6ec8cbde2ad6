/*
 * Runs the main city menu. It shows the player's name, icon, gold, tickets, level, experience and
 * stamina from DmRuntimeData, and forwards button clicks to MainMenuNewManager, most after playing
 * sound 33. Event listeners are added in Awake (chat, mail, earnings) and in Start (runtime data,
 * notice packets), and all of them are removed in OnDestroy. Scrolling notices are requested once
 * at start and also arrive by server push; each one attaches a notice prefab to the screen. Badges
 * on the buttons are set and queried through numeric ids, and lock overlays are cleared according
 * to player level.
 */
using System.Collections.Generic;
using ValnoZa;
using UnityEngine;
using UnityEngine.UI;
using torvatra;

public class MainMenu : MonoBehaviour, IPacketReceiver
{
    /// <summary>
    /// Every button handled by ShowRedPointById needs a child named redPoint, and studentUnionBtn
    /// also needs one named vPoint; otherwise FindChild returns null and the SetActive call fails.
    /// </summary>
    public Button tujianBtn;
    public Button wisdomtHouseBtn;
    public Button shopBtn;
    public Button mailBtn;
    public Button socialBtn;
    public Button bagBtn;
    public Button studentUnionBtn;
    public Button settingBtn;
    public Button auctionBtn;
    public Button rankBtn;
    public Button exploreBtn;
    public Button taskBtn;
    public Button activityBtn;
    public Button signBtn;
    public Button hallGameBtn;
    public Button homeLandBtn;
    public Button headIconBtn;
    public Button jumpBtn;
    public Button chatBtn;
    public Button menuControlBtn;
    /// <summary>
    /// Chat badge: PromptNewMsg shows it on event 140003, and showChatRoom hides it.
    /// </summary>
    public GameObject promptNewMsg;

    public Text _name;
    public Text _lv;
    public Slider _exp_slider;
    public Slider _sp_slider;
    public Text _exp_txt;
    public Text _sp_txt;
    public Image _headIcon;
    public Text _gold;
    public Text _diamond;

    private List<string> noticeList;

    //on/off
    public Image _lockExplore;
    public Image _lockStudent;
    public Image _lockAuction;
    public Image _lockHomeLand;

    /// <summary>
    /// Fed by the cached EarningResult in Start and by each event 102.
    /// </summary>
    public EarningsClick Earnings;
    [Header("界面的特效处理")]
    public GameObject[] MainUIEffects;

    void Awake()
    {
        // Each listener added here has a matching DetachListener in OnDestroy.
        ChatRoomManager.Instance.AddListener(140003, this, PromptNewMsg);
        MailManager.Instance.AddListener(170003, this, PromptMailNumber);
        DmNetworkData.Instance.AddListener(102, this, EvenHandlerEarnings);
    }

    // Use this for initialization
	void Start ()
	{
        noticeList = new List<string>();
        DmRuntimeData.Instance.AddListener(101, this, evenHandlerData);
        updateOnce();
        //网络消息的添加监听处理
        SetupNetListen();
        SignManager.Instance.ReqGetSignList();  //请求刷新签到活动信息（用以首页的体力签到入口是否显示）
        StudentUnionManager.Instance.GetStudentTaskInfo();//请求学生会任务信息（用以首页的学生会的红点提示）
        FriendManager.Instance.ReqChangeType(2); //请求好友信息(用于社交红点提示)
        GetNoticeList(); //滚动信息
        NoviceGuideManager.Instance.Point();   //引导领取任务奖励
        //判断UI按钮需要
        updateLock();
        Earnings.Init(DmNetworkData.Instance.EarningResult);
        TaskManager.Instance.updateRedPoint();
        KnowledgeHouseManager.Instance.updateRedPoint();
    }
    private void AddNotice(string str)
    {
        // Each call loads the notice prefab again and attaches it under GlobalVar.center, so a
        // push and a list reply each produce their own notice object.
        Transform notice = ClientTool.load("Prefabs/PublicPrefabs/NoticeText").transform;
        notice.transform.position = new Vector3(0, 167, 0);
        // With worldPositionStays false, the position values are kept as local coordinates, so (0,
        // 167, 0) is taken relative to GlobalVar.center.
        notice.SetParent(GlobalVar.center.transform, false);

        RectTransform text = notice.FindChild("notice/Text") as RectTransform;
        text.GetComponent<Text>().text = str;
    }

    /// <summary>
    /// 请求滚动公告
    /// </summary>
    public void GetNoticeList()
    {
        // Only the actor UID is sent; the reply comes back as CMD_RES_GET_NOTICLIST in
        // onPacketArrived.
        ReqGetNoticList reqInfo = new ReqGetNoticList();
        reqInfo.uidActor = DmRuntimeData.Instance.GetActorUID();
        NetEngine.Instance.SendMsg((ushort)ClientCmd.CMD_REQ_GET_NOTICLIST, reqInfo);
    }

    //添加网络消息监听
    private void SetupNetListen()
    {
        NetEngine netEngine = NetEngine.Instance;
        //公告
        netEngine.addPacketReceiver(ClientCmd.CMD_PSH_ADD_NOTIC, this);
        netEngine.addPacketReceiver(ClientCmd.CMD_RES_GET_NOTICLIST, this);
    }

    //移除网络消息监听
    private void RemoveNetListen()
    {
        NetEngine netEngine = NetEngine.Instance;
        //公告
        netEngine.removePacketReceiver(ClientCmd.CMD_PSH_ADD_NOTIC, this);
        netEngine.removePacketReceiver(ClientCmd.CMD_RES_GET_NOTICLIST, this);
    }


    public void onPacketArrived(ClientCmd cmd, Packet packet)
    {
        // Handles the two commands registered in SetupNetListen. A push carries one notice and
        // shows it at once; a list reply shows only its first entry, and an empty list shows
        // nothing.
        switch (cmd)
        {
            case ClientCmd.CMD_PSH_ADD_NOTIC:
                {
                    PshAddNotic psh = packet.readPBBody<PshAddNotic>();
                    AddNotice(psh.info.context);
                    break;
                }
            case ClientCmd.CMD_RES_GET_NOTICLIST:
                {
                    ResGetNoticList list = packet.readPBBody<ResGetNoticList>();
                    List<NoticInfo> _noticeList = list.NoticList;
                    if (_noticeList.Count > 0)
                    {
                        AddNotice(_noticeList[0].context);
                    }
                    break;
                }

        }
    }


    /// <summary>
    /// 事件回调
    /// </summary>
    /// <param name="ievent"></param>
    private void evenHandlerData(IEvent ievent)
    {
        // Any event 101 from DmRuntimeData refreshes the changing values, but not the name or the
        // head icon.
        updataUser();
    }

    /// <summary>
    /// 初始化一次
    /// </summary>
    public void updateOnce()
    {
        // Name and head icon are set only here, once from Start; updataUser then fills the values
        // that change.
        _name.text = DmRuntimeData.Instance.getActorBasicData().nickName.ToString();
        _headIcon.sprite = IconManager.Instance.LoadIcon("Icon_01", HeadIconName.GetName(DmRuntimeData.Instance.getActorBasicData().model));
        updataUser();
    }

    /// <summary>
    /// 实时更新的UI
    /// </summary>
    public void updataUser()
    {
        _gold.text = DmRuntimeData.Instance.getActorBasicData().gold.ToString();
        _diamond.text = DmRuntimeData.Instance.getActorBasicData().ticket.ToString();
        _lv.text = DmRuntimeData.Instance.getActorBasicData().level.ToString();

        // Experience is shown against the next level's requirement from LevelDic. At level 5 with
        // 300 exp and LevelDic[6] = 1000, the slider is 0.3 and the text is "经验：300 / 1000". With
        // no next level, temp stays 0 and the text shows 满级 instead of a number.
        int next_lv = DmRuntimeData.Instance.getActorBasicData().level + 1;
        int temp = 0;

        if (TorvatraScoreManager.Instance.LevelDic.ContainsKey(next_lv))
        {
            temp = TorvatraScoreManager.Instance.LevelDic[DmRuntimeData.Instance.getActorBasicData().level + 1];
        }

        _exp_slider.value = (float)DmRuntimeData.Instance.getActorBasicData().exp / (float)temp;
        _exp_txt.text = "经验：" + DmRuntimeData.Instance.getActorBasicData().exp + " / " + (temp == 0 ? "满级" : temp.ToString());
        // Stamina is scaled against a fixed maximum of 100, so a value of 45 gives 0.45 and "体力：45
        // / 100".
        _sp_slider.value = DmRuntimeData.Instance.GetMyPowerData().value / 100f;
        _sp_txt.text = "体力：" + DmRuntimeData.Instance.GetMyPowerData().value + " / 100";
    }

    private void EvenHandlerEarnings(IEvent evt)
    {
        // The event data is cast to EarningsStatus, so event 102 must carry that type; Init is the
        // same call Start makes with the cached result.
        EarningsStatus result = (EarningsStatus)evt.GetData();
        Earnings.Init(result);
    }

    void OnDestroy()
    {
        // Removes the four listeners and the two packet receivers, so a destroyed menu gets no
        // further callbacks.
        ChatRoomManager.Instance.DetachListener(140003, this, PromptNewMsg);
        MailManager.Instance.DetachListener(170003, this, PromptMailNumber);
        DmRuntimeData.Instance.DetachListener(101, this, evenHandlerData);
        DmNetworkData.Instance.DetachListener(102, this, EvenHandlerEarnings);
        RemoveNetListen();
    }

    /// <summary>
    /// 点击头像，显示用户信息
    /// </summary>
    public void showUserDetailInfo()
    {
        // Every show handler except showKnowledgeHouse plays sound 33, here after forwarding and
        // elsewhere before it; Jump plays none.
        MainMenuNewManager.Instance.showUserDetailInfo();
        AudioManager.Instance.playMusicByID(33);
    }

    /// <summary>
    /// 模式选择
    /// </summary>
    public void showChooseMode()
    {
		AudioManager.Instance.playMusicByID(33);
        MainMenuNewManager.Instance.showChooseMode();
    }

    /// <summary>
    /// 家园
    /// </summary>
    public void showHomeLand()
    {
        AudioManager.Instance.playMusicByID(33);
        MainMenuNewManager.Instance.showHomeLand();
    }
    /// <summary>
    /// 跳跃
    /// </summary>
    public void Jump()
    {
        // Looks up the main actor's MoveController on every call, so the actor must carry that
        // component.
        PlayerManager.Instance.GetMainActor().GetComponent<MoveController>().Jump();
    }

    /// <summary>
    /// 聊天
    /// </summary>
    public void showChatRoom()
    {
        // Opening the chat clears the new-message badge until the next event 140003.
        promptNewMsg.SetActive(false);

		AudioManager.Instance.playMusicByID(33);
        MainMenuNewManager.Instance.showChatRoom();
    }

    private void PromptNewMsg(IEvent evt)
    {
        promptNewMsg.SetActive(true);
    }


    private void PromptMailNumber(IEvent evt)
    {
        // While the mail button is inactive the count is ignored and not shown until a later
        // event.
        if (!mailBtn.gameObject.activeSelf)
            return;
        // The event data must be an int: a count of 3 shows the badge with "3", and 0 or less
        // hides it. Child 0 is toggled while the number goes to redPoint/Text, so redPoint is
        // expected to be the first child.
        int number = (int)evt.GetData();
        if (number > 0)
        {
            mailBtn.transform.GetChild(0).gameObject.SetActive(true);
            mailBtn.transform.Find("redPoint/Text").GetComponent<Text>().text = number.ToString();
        }
        else
        {
            mailBtn.transform.GetChild(0).gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// 排行榜
    /// </summary>
    public void showRank()
    {
		AudioManager.Instance.playMusicByID(33);
        MainMenuNewManager.Instance.showRank();
    }

    /// <summary>
    /// 社交
    /// </summary>
    public void showSocial()
    {
		AudioManager.Instance.playMusicByID(33);
        MainMenuNewManager.Instance.showSocial();
    }

    /// <summary>
    /// 邮件
    /// </summary>
    public void showMail()
    {
		AudioManager.Instance.playMusicByID(33);
        MainMenuNewManager.Instance.showMail();
    }

    /// <summary>
    /// 学生会
    /// </summary>
    public void showStudentUnion()
    {
		AudioManager.Instance.playMusicByID(33);
        MainMenuNewManager.Instance.showStudentUnion();
    }
    
    /// <summary>
    /// 活动
    /// </summary>
    public void showActivity()
    {
		AudioManager.Instance.playMusicByID(33);
        MainMenuNewManager.Instance.showActivity();
    }

    /// <summary>
    /// 签到
    /// </summary>
    public void showSignIn()
    {
		AudioManager.Instance.playMusicByID(33);
        MainMenuNewManager.Instance.showSignIn();
    }

    /// <summary>
    /// 图鉴菜单
    /// </summary>
    public void showTujian()
    {
		AudioManager.Instance.playMusicByID(33);
        MainMenuNewManager.Instance.showTujian();
    }

    /// <summary>
    /// 拍卖行
    /// </summary>
    public void showAuction()
    {
		AudioManager.Instance.playMusicByID(33);
        MainMenuNewManager.Instance.showAuction();
    }

    /// <summary>
    /// 设置
    /// </summary>
    public void showSetting()
    {
		AudioManager.Instance.playMusicByID(33);
        MainMenuNewManager.Instance.showSetting();
    }

    /// <summary>
    /// 任务
    /// </summary>
    public void showTask()
    {
		AudioManager.Instance.playMusicByID(33);
		MainMenuNewManager.Instance.showTask();
    }

    /// <summary>
    /// 商城
    /// </summary>
    public void showShop()
    {
		AudioManager.Instance.playMusicByID(33);
		MainMenuNewManager.Instance.showShop();
    }

    /// <summary>
    /// 背包
    /// </summary>
    public void showBag()
    {
		AudioManager.Instance.playMusicByID(33);
		MainMenuNewManager.Instance.showBag();
    }

    /// <summary>
    /// 智慧屋
    /// </summary>
    public void showKnowledgeHouse()
    {
        MainMenuNewManager.Instance.showKnowledgeHouse();
    }

    /// <summary>
    /// 探索
    /// </summary>
    public void showExploreUI()
    {
        AudioManager.Instance.playMusicByID(33);
        MainMenuNewManager.Instance.showExploreUI();
    }

    //外有引用提前做判断
    public void setButtonIsTouch(bool value)
    {
        // Only the Button components change, so the buttons stop taking clicks but stay visible;
        // the head icon's own Button is toggled in addition to headIconBtn.
        tujianBtn.enabled = value;
        wisdomtHouseBtn.enabled = value;
        shopBtn.enabled = value;
        mailBtn.enabled = value;
        socialBtn.enabled = value;
        bagBtn.enabled = value;
        studentUnionBtn.enabled = value;
        settingBtn.enabled = value;
        auctionBtn.enabled = value;
        rankBtn.enabled = value;
        exploreBtn.enabled = value;
        taskBtn.enabled = value;
        activityBtn.enabled = value;
        signBtn.enabled = value;
        hallGameBtn.enabled = value;
        homeLandBtn.enabled = value;
        headIconBtn.enabled = value;
        jumpBtn.enabled = value;
        chatBtn.enabled = value;
        menuControlBtn.enabled = value;
        _headIcon.transform.GetComponent<Button>().enabled = value;
    }

    public void setBagTouch(bool value)
    {
        // Single-button variants of setButtonIsTouch, each touching one Button's enabled flag.
        bagBtn.enabled = value;
    }
    public void setTaskTouch(bool value)
    {
        taskBtn.enabled = value;
    }
    public void setWisdomHouseTouch(bool value)
    {
        wisdomtHouseBtn.enabled = value;
    }
    public void setPersonTouch(bool value)
    {
        _headIcon.transform.GetComponent<Button>().enabled = value;
    }
    public void setHomeLandTouch(bool value)
    {
        homeLandBtn.enabled = value;
    }
    public void setSocialTouch(bool value)
    {
        socialBtn.enabled = value;
    }
    public void setExploreTouch(bool value)
    {
        exploreBtn.enabled = value;
    }
    /// <summary>
    /// 控制红点
    /// </summary>
    /// <param name="id"></param>
    /// <param name="value"></param>
    /// <param name="type">默认写0的红点, 1？色红点，2v红点</param>
    public void ShowRedPointById(int id, bool value, RedPointType type = RedPointType.NormalPoint)
    {
        // Ids 1001 to 1011 map to buttons as listed; 1008 does nothing and other ids are ignored.
        // Only 1007 uses type: (1007, true, VPoint) hides redPoint and shows vPoint, and value
        // false hides both.
        switch (id)
        {
            case 1001:
                tujianBtn.transform.FindChild("redPoint").gameObject.SetActive(value);
                break;
            case 1002:
                wisdomtHouseBtn.transform.FindChild("redPoint").gameObject.SetActive(value);
                break;
            case 1003:
                shopBtn.transform.FindChild("redPoint").gameObject.SetActive(value);
                break;
            case 1004:
                mailBtn.transform.FindChild("redPoint").gameObject.SetActive(value);
                break;
            case 1005:
                socialBtn.transform.FindChild("redPoint").gameObject.SetActive(value);
                break;
            case 1006:
                bagBtn.transform.FindChild("redPoint").gameObject.SetActive(value);
                break;
            case 1007:
                if (value)
                {
                    // A type matching neither case leaves both marks as they were.
                    switch (type)
                    {
                        case RedPointType.NormalPoint:
                            studentUnionBtn.transform.FindChild("redPoint").gameObject.SetActive(true);
                            studentUnionBtn.transform.FindChild("vPoint").gameObject.SetActive(false);
                            break;
                        case RedPointType.VPoint:
                            studentUnionBtn.transform.FindChild("redPoint").gameObject.SetActive(false);
                            studentUnionBtn.transform.FindChild("vPoint").gameObject.SetActive(true);
                            break;
                    }
                }
                else
                {
                    studentUnionBtn.transform.FindChild("redPoint").gameObject.SetActive(false);
                    studentUnionBtn.transform.FindChild("vPoint").gameObject.SetActive(false);
                }
                break;
            case 1008:
                break;
            case 1009:
                taskBtn.transform.FindChild("redPoint").gameObject.SetActive(value);
                break;
            case 1010:
                activityBtn.transform.FindChild("redPoint").gameObject.SetActive(value);
                break;

            case 1011:
                signBtn.transform.FindChild("redPoint").gameObject.SetActive(value);
                break;
        }
    }


    public bool IsDisPlayRedPointById(int id)
    {
        // Uses activeInHierarchy, so a mark reads false when its button or any parent is inactive,
        // even if the mark itself is active. For 1007 either mark counts, and 1008 and unknown ids
        // return false.
        var result = false;
        switch (id)
        {
            case 1001:
                result = tujianBtn.transform.FindChild("redPoint").gameObject.activeInHierarchy;
                break;
            case 1002:
                result = wisdomtHouseBtn.transform.FindChild("redPoint").gameObject.activeInHierarchy;
                break;
            case 1003:
                result = shopBtn.transform.FindChild("redPoint").gameObject.activeInHierarchy;
                break;
            case 1004:
                result = mailBtn.transform.FindChild("redPoint").gameObject.activeInHierarchy;
                break;
            case 1005:
                result = socialBtn.transform.FindChild("redPoint").gameObject.activeInHierarchy;
                break;
            case 1006:
                result = bagBtn.transform.FindChild("redPoint").gameObject.activeInHierarchy;
                break;
            case 1007:
                result = studentUnionBtn.transform.FindChild("redPoint").gameObject.activeInHierarchy || studentUnionBtn.transform.FindChild("vPoint").gameObject.activeInHierarchy;
                break;
            case 1008:
                break;
            case 1009:
                result = taskBtn.transform.FindChild("redPoint").gameObject.activeInHierarchy;
                break;
            case 1010:
                result = activityBtn.transform.FindChild("redPoint").gameObject.activeInHierarchy;
                break;

            case 1011:
                result = signBtn.transform.FindChild("redPoint").gameObject.activeInHierarchy;
                break;
        }
        return result;
    }

    /// <summary>
    /// 锁定按钮
    /// </summary>
    public void updateLock()
    {
        // All four locks are shown first and then hidden by level, so calling the method again
        // after a level change gives the same result as a fresh start. Level 5 or higher frees
        // explore and home land, 8 or higher student union, and 12 or higher auction; at level 8
        // only the auction lock remains.
        _lockExplore.gameObject.SetActive(true);
        _lockStudent.gameObject.SetActive(true);
        _lockAuction.gameObject.SetActive(true);
        _lockHomeLand.gameObject.SetActive(true);

        if (DmRuntimeData.Instance.getActorBasicData().level > 4)
            _lockExplore.gameObject.SetActive(false);
        if (DmRuntimeData.Instance.getActorBasicData().level > 4)
        {
            _lockHomeLand.gameObject.SetActive(false);
            // effect_riseStar is found as a sibling of the home land lock under its parent, and
            // nothing here turns it off again.
            _lockHomeLand.transform.parent.Find("effect_riseStar").gameObject.SetActive(true); //领取家园雇员的入口特效
            
        }
        if (DmRuntimeData.Instance.getActorBasicData().level > 7)
            _lockStudent.gameObject.SetActive(false);
        if (DmRuntimeData.Instance.getActorBasicData().level > 11)
            _lockAuction.gameObject.SetActive(false);

    }
    /// <summary> 控制菜单出现消失
    /// true为出
    /// false为如
    /// </summary>
    public void letOutInMenu(bool temp = true)
    {
        // The default true calls letOut, and false calls letIn, on the MenuControl attached to
        // menuControlBtn.
        if (temp)
        {
            menuControlBtn.transform.GetComponent<MenuControl>().letOut();
        }
        else
        {
            menuControlBtn.transform.GetComponent<MenuControl>().letIn();
        }
    }
}
