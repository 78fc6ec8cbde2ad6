/*
 * Drives the student union screen and holds its helper types. StudentUnionUI subscribes to ranking
 * and union events, loads three row prefabs, and shows either the ranking, search and create panel
 * or the my-union panel, chosen by whether the actor's union ID is zero. Each ranking event
 * empties the container and rebuilds it with rows and optional previous and next page buttons. The
 * search and create buttons check their input and send network requests. Search is throttled by a
 * timer that resets a flag kept on StudentUnionManager, so the cooldown outlives this object. The
 * remaining types are a static event relay, duty and level tables built lazily from runtime data
 * or built-in defaults, and small data holders.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using System;
using Foundation;
using Foundation.Utils;
using torvatra;
using ValnoZa;

/// <summary>
/// 学生会的主UI控制脚本
/// </summary>
public class StudentUnionUI : MonoBehaviour
{
    public GameObject defaultPanel;                                             //默认界面面板
    public GameObject myUnionPanel;                                             //我的学生会面板
    public GameObject displayPanel;                                             //默认显示排行榜
    public GameObject createPanel;                                              //创建学生会面板
    public Transform m_contaner;                                                //容器
    public InputField m_searchInp;                                              //搜索学生会姓名输入框
    public Button btn_search;                                                   //搜索学生会按钮
    public InputField m_newUnionName;                                           //新创建的学生会姓名输入框
    public ToggleGroup m_group;                                                 //图标Togglegroup
    public float m_searchCD = 10;                                               //默认搜索cd时间

    /// <summary>
    /// Item模板针对于成员排行榜
    /// </summary>
    GameObject item_previous;
    /// <summary>
    /// Filled by LoadTemplate during Awake, then cloned by ShowRankInfo and the two page-button
    /// builders.
    /// </summary>
    GameObject item_next;
    GameObject item_default;

    /// <summary>
    /// Both the rank-type change and the union-list event route to ShowRankInfo. Listeners are
    /// registered before the ranking request below, so its answer has a handler. LoadTemplate also
    /// runs first, so the templates exist before any rows are cloned.
    /// </summary>
    void Awake()
    {
        RankManager.Instance.AddListener(eRankOPEvent.CLIENT_EVT_RANK_CHANGETYPE, this, ShowRankInfo);
        StudentUnionManager.Instance.AddListener(eStudentUnionEvent.CLIENT_EVT_STUDENT_UNION_LIST, this, ShowRankInfo);
        RankManager.Instance.AddListener(eRankOPEvent.CLIENT_EVT_RANK_CLEAR, this, Clear);
        StudentUnionManager.Instance.AddListener(eStudentUnionEvent.CLIENT_EVT_STUDENT_UNION_CREATE_SUCCESS, this, CompleteCreateUnion);
        LoadTemplate();

        StudentUnionManager.Instance.isMeOpen = true;
        DmActorUnionData actorUnionData = DmRuntimeData.Instance.GetMyUnionData();
        // A union ID of 0 means the actor has no union. Exactly one of the two panels ends up
        // active, and only the no-union case requests ranking type 1.
        defaultPanel.SetActive(actorUnionData.unionID == 0);
        myUnionPanel.SetActive(actorUnionData.unionID != 0);
        if (defaultPanel.activeSelf)
        {
            RankManager.Instance.ReqChangeType(1);
        }
    }

    void Start()
    {
        // The flag lives on the manager, so a cooldown started by an earlier instance of this
        // screen still disables the button when the screen is reopened.
        btn_search.interactable = StudentUnionManager.Instance.isCanSearch;
    }

    /// <summary>
    /// Detaches the same four handlers Awake added, so the singleton managers stop calling into
    /// this destroyed object. It then clears isMeOpen and asks the manager for task info.
    /// </summary>
    void OnDestroy()
    {
        RankManager.Instance.DetachListener(eRankOPEvent.CLIENT_EVT_RANK_CHANGETYPE, this, ShowRankInfo);
        StudentUnionManager.Instance.DetachListener(eStudentUnionEvent.CLIENT_EVT_STUDENT_UNION_LIST, this, ShowRankInfo);
        RankManager.Instance.DetachListener(eRankOPEvent.CLIENT_EVT_RANK_CLEAR, this, Clear);
        StudentUnionManager.Instance.DetachListener(eStudentUnionEvent.CLIENT_EVT_STUDENT_UNION_CREATE_SUCCESS, this, CompleteCreateUnion);
        StudentUnionManager.Instance.isMeOpen = false;
        StudentUnionManager.Instance.GetStudentTaskInfo();
    }

    /// <summary>
    /// 展示排行榜
    /// </summary>
    /// <param name="evt"></param>
    void ShowRankInfo(IEvent evt)
    {
        // The container is emptied on every event, but rows are rebuilt only when the event's
        // integer is 1. Because Destroy completes at the end of the frame, the old rows stay
        // children briefly while the new ones are appended.
        Clear(null);
        if (evt.GetInt() == 1)
        {
            StudentUnionEventData evtdata = (StudentUnionEventData)evt.GetData();
            if (evtdata.IsPresioue)
            {
                // SetParent appends each object as the last child, so the display order is the
                // previous button, then the rows in list order, then the next button.
                CreatPresioueButton();
            }
            foreach (StudentUnionRankingInfo info in evtdata.listData)
            {
                GameObject go = Instantiate(item_default) as GameObject;
                go.GetComponent<Item_SU_default>().Init(info);
                go.transform.SetParent(m_contaner);
                // SetParent keeps the world transform by default, which can change the clone's
                // scale. Scale and anchored position are therefore reset after parenting.
                go.transform.localScale = Vector3.one;
                go.GetComponent<RectTransform>().anchoredPosition = Vector2.zero;
            }
            if (evtdata.IsNext)
            {
                CreateNextButton();
            }
        }
    }

    /// <summary>
    /// 创建上一页按钮
    /// </summary>
    void CreatPresioueButton()
    {
        GameObject go = Instantiate(item_previous) as GameObject;
        // The Button is searched in the prefab's children. Clicking asks RankManager for the
        // earlier page (false). The new page arrives as an event and rebuilds the container, which
        // also destroys this button.
        go.GetComponentInChildren<Button>().onClick.AddListener(delegate ()
        {
            RankManager.Instance.PreviousOrNext(false);
        });
        go.transform.SetParent(m_contaner);
        go.transform.localScale = Vector3.one;
        go.GetComponent<RectTransform>().anchoredPosition = Vector2.zero;
    }

    /// <summary>
    /// 创建下一页按钮
    /// </summary>
    void CreateNextButton()
    {
        GameObject go = Instantiate(item_next) as GameObject;
        // Same as the previous button, but passes true to request the following page.
        go.GetComponentInChildren<Button>().onClick.AddListener(delegate ()
        {
            RankManager.Instance.PreviousOrNext(true);

        });
        go.transform.SetParent(m_contaner);
        go.transform.localScale = Vector3.one;
        go.GetComponent<RectTransform>().anchoredPosition = Vector2.zero;
    }

    /// <summary>
    /// 清空排行榜
    /// </summary>
    void Clear(IEvent evt)
    {
        // Enumerating a Transform visits its children. Because Destroy is deferred, removing them
        // inside the loop does not disturb the enumeration.
        foreach (Transform t in m_contaner)
        {
            Destroy(t.gameObject);
        }

    }

    /// <summary>
    /// 模板的读取
    /// </summary>
    void LoadTemplate()
    {
        // Each result is cast with "as", so a load that is not a GameObject leaves the template
        // null.
        item_previous = AssetLoader.Instance.purePrefab("Prefabs/ModulePrefabs/StudentUnionModule/previous_item") as GameObject;
        item_next = AssetLoader.Instance.purePrefab("Prefabs/ModulePrefabs/StudentUnionModule/next_item") as GameObject;
        item_default = AssetLoader.Instance.purePrefab("Prefabs/ModulePrefabs/StudentUnionModule/item_default") as GameObject;
    }



    /// <summary>
    /// 完成学生会的创建
    /// </summary>
    void CompleteCreateUnion(IEvent evt)
    {
        // The event data must be a boxed ulong, or the unboxing cast throws InvalidCastException.
        // The new ID is stored in the runtime union data before the panels switch to the my-union
        // view.
        DmRuntimeData.Instance.GetMyUnionData().unionID = (ulong)evt.GetData();
        defaultPanel.SetActive(false);
        myUnionPanel.SetActive(true);
    }


    /// <summary>
    /// 搜索CD开始
    /// </summary>
    void StartSearchCD()
    {
        // The shared flag and this button are disabled together. RevertCD re-enables them after
        // m_searchCD has passed.
        StudentUnionManager.Instance.isCanSearch = false;
        btn_search.interactable = false;
        Facade.g_timer.SetTimeout(m_searchCD, RevertCD, null, false);
    }

    /// <summary>
    /// 还原cd时间
    /// </summary>
    /// <param name="o"></param>
    void RevertCD(System.Object o)
    {
        StudentUnionManager.Instance.isCanSearch = true;
        // The timer may fire after this instance is destroyed or replaced, so the live screen is
        // found by its scene path. If the screen is closed, only the manager flag is reset, and
        // the next Start picks it up.
        GameObject module_studentUnion = GameObject.Find("Canvas_GO/mainUI/center/Module_StudentUnionUI(Clone)/StudentUnionUI(Clone)");
        if (module_studentUnion)
        {
            module_studentUnion.GetComponent<StudentUnionUI>().btn_search.interactable = true;
        }
    }

    /// <summary>
    /// 创建界面
    /// </summary>
    public void OpenCreatePanelClick()
    {
        AudioManager.Instance.playMusicByID(86);
        // Below level 10 only a message is shown. At 10 or above, the display panel is swapped for
        // the create panel.
        if (DmRuntimeData.Instance.getActorBasicData().level < 10)
        {
            MoveTextManager.Instance.Add2DTextDefault("等级未到10级！", 1f);
        }
        else
        {
            displayPanel.SetActive(false);
            createPanel.SetActive(true);
        }

    }

    /// <summary>
    /// 创建学生会，并且发送网络协议
    /// </summary>
    public void CreateMyUnion()
    {
        AudioManager.Instance.playMusicByID(86);

        // The checks run in order and stop at the first failure: blank name after trimming,
        // filtered word, then gold below 5000. Nothing is sent unless all three pass.
        if (string.IsNullOrEmpty(m_newUnionName.text.Trim()))
        {
            MoveTextManager.Instance.Add2DTextDefault("不能为空！", 1f);
            return;
        }
        if (FilterHelper.Instance.IsStFilter(m_newUnionName.text.Trim()))
        {
            MoveTextManager.Instance.Add2DTextDefault("包含敏感词，请重新输入！", 1f);
            return;
        }

        if (DmRuntimeData.Instance.getActorBasicData().gold < 5000)
        {
            MoveTextManager.Instance.Add2DTextDefault("金币不足5000！", 1f);
            return;
        }
        // The logo index is parsed from the active toggle's object name, so the toggles must be
        // named with integers or int.Parse throws FormatException. No active toggle leaves 0; with
        // several active, the last one enumerated wins.
        int logo = 0;
        foreach (Toggle t in m_group.ActiveToggles())
        {
            logo = int.Parse(t.name);
        }
        ReqCreateUnion msg = new ReqCreateUnion()
        {
            UnionName = m_newUnionName.text,
            logoIndex = logo,
        };
        // Success is not assumed here. The panel switch waits for the create-success event handled
        // by CompleteCreateUnion.
        NetEngine.Instance.SendMsg((ushort)ClientCmd.CMD_REQ_CREATE_UNION, msg);

    }


    /// <summary>
    /// 学生会搜索按钮
    /// </summary>
    public void SearchUnionClick()
    {
        AudioManager.Instance.playMusicByID(86);
        // Non-blank text sends a search unless it is filtered. Blank text reloads ranking type 1.
        // In every case, including a filtered word, the input is cleared and the cooldown starts.
        if (!string.IsNullOrEmpty(m_searchInp.text.Trim()))
        {
            if (FilterHelper.Instance.IsStFilter(m_searchInp.text.Trim()))
            {
                MoveTextManager.Instance.Add2DTextDefault("包含敏感词，请重新输入！", 1f);
            }
            else
            {
                ReqSearchUnion msg = new ReqSearchUnion()
                {
                    UnionName = m_searchInp.text.Trim()
                };
                NetEngine.Instance.SendMsg((ushort)ClientCmd.CMD_REQ_SEARCH_UNION, msg);
            }
        }
        else
        {
            RankManager.Instance.ReqChangeType(1);
        }
        m_searchInp.text = string.Empty;
        StartSearchCD();
    }


    /// <summary>
    /// 关闭学生会主界面
    /// </summary>
    public void ClosePanel()
    {
        // The joystick and camera control are re-enabled before the UI stack is popped.
        AudioManager.Instance.playMusicByID(34);
        MoveJoystickController.Instance.EnableMoveJoystick(true);
        MoveJoystickController.Instance.EnableCameraController(true);
        UIManager.Instance.pop();
    }
}



/// <summary>
/// 学生会成员排行榜事件的数据类型
/// </summary>
public class SU_MemberEventData
{
    public bool IsPresioue; //是否需要显示上一页按钮
    public bool IsNext;     //是否需要显示下一页按钮
    public List<UnionMemberRankingInfo> listData;   //要显示的成员数据列表
}

/// <summary>
/// A static relay: each method raises its event only when it has subscribers, so calls with no
/// listeners do nothing. Static events keep their handlers alive, so any subscriber that can be
/// destroyed must remove itself.
/// </summary>
public class TorvatraCustomEvent
{
    //用于Page界面刷新的事件
    public static event Action<ClientCmd, object> UpdatePanelEvent;

    /// <summary>
    /// Carries the task item that was selected.
    /// </summary>
    public static event Action<Item_SU_task> UpdateTaskDetailEvent;
    //用于显示Msgbox本周战勋荣誉榜信息
    public static event Action<StudentUnionRankingInfo> ShowMsgBoxRankOfWeekEvent;

    public static void ExecutePanelEvent(ClientCmd cmd, object msg)
    {
        if (UpdatePanelEvent != null)
        {
            UpdatePanelEvent(cmd, msg);
        }
    }

    public static void ExcuteTaskDetailEvent(Item_SU_task itemSelected)
    {
        if (UpdateTaskDetailEvent != null)
        {
            UpdateTaskDetailEvent(itemSelected);
        }
    }

    public static void ExcuteRankOfWeekEvent(StudentUnionRankingInfo info)
    {
        if (ShowMsgBoxRankOfWeekEvent != null)
        {
            ShowMsgBoxRankOfWeekEvent(info);
        }
    }
}


/// <summary>
/// 学生会数据处理类
/// </summary>
public class UnionDataHandler
{
    /// <summary>
    /// Ordered from highest to lowest duty. UpDuty and UpDutyOutStr read the entry one slot before
    /// the duty's integer value.
    /// </summary>
    public static enUnionDuty[] DutyTable = new enUnionDuty[]
    {
        enUnionDuty.enUnionDuty_Chairman,
        enUnionDuty.enUnionDuty_ViceChairman,
        enUnionDuty.enUnionDuty_Secretary,
        enUnionDuty.enUnionDuty_Minister,
        enUnionDuty.enUnionDuty_AdvancedMember,
        enUnionDuty.enUnionDuty_Member
    };

    /// <summary>
    /// 任务贡献点
    /// </summary>
    public static int MoreTaskDiamond = 50;

    /// <summary>
    /// 升职操作
    /// </summary>
    /// <param name="duty"></param>
    /// <returns></returns>
    public static enUnionDuty UpDuty(enUnionDuty duty)
    {
        // The index is the enum's integer value minus 1. If the values match table positions
        // (Chairman 0 to Member 5), Member (5) gives index 4, which is AdvancedMember. A value of
        // 0 gives index -1 and throws IndexOutOfRangeException.
        int i = (int)duty;
        return DutyTable[--i];
    }

    /// <summary>
    /// 升职操作按钮提示文本
    /// </summary>
    /// <param name="duty"></param>
    /// <returns></returns>
    public static string UpDutyOutStr(enUnionDuty duty)
    {
        int i = (int)duty;
        // Uses the same one-step-up lookup as UpDuty and returns the Chinese title of the
        // resulting duty.
        return DutyToString(DutyTable[--i]);
    }

    /// <summary>
    /// 职业到中文
    /// </summary>
    /// <param name="duty"></param>
    /// <returns></returns>
    public static string DutyToString(enUnionDuty duty)
    {
        switch (duty)
        {
            case enUnionDuty.enUnionDuty_Chairman:
                return "主席";
            case enUnionDuty.enUnionDuty_ViceChairman:
                return "副主席";
            case enUnionDuty.enUnionDuty_Secretary:
                return "秘书长";
            case enUnionDuty.enUnionDuty_Minister:
                return "部长";
            case enUnionDuty.enUnionDuty_AdvancedMember:
                return "委员";
            case enUnionDuty.enUnionDuty_Member:
                return "成员";
            default:
                // Any duty not listed above gets this fallback text instead of an exception.
                return "不合法的称呼";
        }
    }

    /// <summary>
    /// Built once on first read and then reused, so later changes to the runtime union data are not
    /// reflected.
    /// </summary>
    private static Dictionary<enUnionDuty, ulong> _dutyAndHaveContribution;

    /// <summary>
    /// 职务对应需要贡献点
    /// </summary>
    public static Dictionary<enUnionDuty, ulong> DutyAndHaveContribution
    {
        get
        {
            if (_dutyAndHaveContribution == null)
            {
                _dutyAndHaveContribution = new Dictionary<enUnionDuty, ulong>();
                // Without server data, only three duties get thresholds (500, 900 and 1200), and
                // indexing any other duty throws KeyNotFoundException. With server data, a
                // repeated duty makes Add throw ArgumentException.
                if (DmRuntimeData.Instance.GetMyUnionData().dutyUpDataList == null)
                {
                    _dutyAndHaveContribution.Add(enUnionDuty.enUnionDuty_Member, 500);
                    _dutyAndHaveContribution.Add(enUnionDuty.enUnionDuty_AdvancedMember, 900);
                    _dutyAndHaveContribution.Add(enUnionDuty.enUnionDuty_Minister, 1200);
                }
                else
                {
                    List<UnionDutyUpData> list = DmRuntimeData.Instance.GetMyUnionData().dutyUpDataList.DutyValueList;
                    foreach (var v in list)
                    {
                        _dutyAndHaveContribution.Add(v.duty, v.contribution);
                    }
                }
            }
            return _dutyAndHaveContribution;
        }
    }

    /// <summary>
    /// Cached the same way as the duty table: built on first read, keyed by level, and never
    /// rebuilt.
    /// </summary>
    private static Dictionary<int, UnionLevelData> _unionLevelDataList;

    public static Dictionary<int, UnionLevelData> UnionLevelDataList
    {
        get
        {
            if (_unionLevelDataList == null)
            {
                _unionLevelDataList = new Dictionary<int, UnionLevelData>();
                if (DmRuntimeData.Instance.GetMyUnionData().unionLevelDataList == null)
                {
                    // With no server data, levels 1 to 5 use these defaults. Level 5 needs
                    // ulong.MaxValue honor and contribution, so it acts as the top level with no
                    // next step.
                    _unionLevelDataList.Add(1, new UnionLevelData { level = 1, countCeiling = 20, hasHonor = 6000, hasContribution = 4000 });
                    _unionLevelDataList.Add(2, new UnionLevelData { level = 2, countCeiling = 25, hasHonor = 16000, hasContribution = 8000 });
                    _unionLevelDataList.Add(3, new UnionLevelData { level = 3, countCeiling = 30, hasHonor = 28000, hasContribution = 14000 });
                    _unionLevelDataList.Add(4, new UnionLevelData { level = 4, countCeiling = 35, hasHonor = 60000, hasContribution = 32000 });
                    _unionLevelDataList.Add(5, new UnionLevelData { level = 5, countCeiling = 40, hasHonor = ulong.MaxValue, hasContribution = ulong.MaxValue });
                }
                else
                {
                    List<UnionLevelData> list = DmRuntimeData.Instance.GetMyUnionData().unionLevelDataList.LevelDataList;
                    foreach (var v in list)
                    {
                        // Keyed by each entry's own level, so a repeated level in the server list
                        // makes Add throw ArgumentException.
                        _unionLevelDataList.Add(v.level, v);
                    }
                }
            }
            return _unionLevelDataList;
        }
    }
}

/// <summary>
/// 学生会申请列表类型
/// </summary>
public class SU_ApplyShowType
{
    /// <summary>
    /// 获取申请列表
    /// </summary>
    public const int GET_APPLY_LIST = 0;

    /// <summary>
    /// 刷新申请列表
    /// </summary>
    public const int REFRESH_APPLY_LIST = 1;
}

/// <summary>
/// 实体信息对应的队伍成员数据
/// </summary>
public class MyTeamPlayersInfo
{
    public int pos;
    public FuBenRoomPlayer player;
}
