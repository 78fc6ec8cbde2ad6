/*
 * Controls the achievement panel. Awake subscribes to three AchievementManager events, loads the
 * title and achievement row prefabs, and requests the actor's achievement info. The info response
 * fills the current title, point total, progress slider and four reward boxes, and rebuilds the
 * title toggle list. Category toggles each request the achievement list of one type, and every
 * list response replaces the rows in containerAchievement. A successful title selection updates
 * the shown title, the actor's runtime data and the on-screen name label. OnDestroy detaches the
 * same three listeners.
 */
using UnityEngine;
using UnityEngine.UI;
using ValnoZa;
using torvatra;

public class AchievementUI : MonoBehaviour
{
    public GameObject panelTitle;//称号板块
    public GameObject panelAchievement;//三级面板共用    
    public ToggleGroup containerTitle;
    public Transform containerAchievement;

    public Text txt_title;
    public Text txt_point;
    public Slider sdr_schedule;

    public GameObject box1;
    public GameObject box2;
    public GameObject box3;
    public GameObject box4;

    /// <summary>
    /// Row templates are loaded once in Awake and cloned for each entry.
    /// </summary>
    private GameObject item_titleCellTemp;
    private GameObject item_achCellTemp;
    void Awake()
    {
        //添加监听
        AchievementManager.Instance.AddListener(AchievementEventType.EVENT_CLIENT_TO_GET_ACHIEVEMENT_INFO, this, ShowDefaultPanel);
        AchievementManager.Instance.AddListener(AchievementEventType.EVENT_CLIENT_TO_SELECT_TITLE, this, RefreshDefaultPanel);
        AchievementManager.Instance.AddListener(AchievementEventType.EVENT_CLIENT_TO_GET_ACHIEVEMENT_LIST, this, ShowGetAchievementList);

        //获取资源
        item_titleCellTemp = AssetLoader.Instance.purePrefab("Prefabs/ModulePrefabs/AchievementModule/item_titleCell");
        item_achCellTemp = AssetLoader.Instance.purePrefab("Prefabs/ModulePrefabs/AchievementModule/item_achCell");

        //请求刷新数据
        ReqGetAchievementInfo();
    }

    void OnDestroy()
    {
        //注销
        AchievementManager.Instance.DetachListener(AchievementEventType.EVENT_CLIENT_TO_GET_ACHIEVEMENT_INFO, this, ShowDefaultPanel);
        AchievementManager.Instance.DetachListener(AchievementEventType.EVENT_CLIENT_TO_SELECT_TITLE, this, RefreshDefaultPanel);
        AchievementManager.Instance.DetachListener(AchievementEventType.EVENT_CLIENT_TO_GET_ACHIEVEMENT_LIST, this, ShowGetAchievementList);
    }

    //发送获取成就信息请求
    void ReqGetAchievementInfo()
    {
        ReqGetAchievementInfo req = new ReqGetAchievementInfo();

        // Asks for the info of the uid held in the actor's runtime data.
        req.uidActor = DmRuntimeData.Instance.getActorBasicData().uid;
        NetEngine.Instance.SendMsg<ReqGetAchievementInfo>((ushort)ClientCmd.CMD_REQ_GET_ACHIEVEMENT_INFO, req);
    }
    //发送获取成就列表请求
    void ReqGetAchievementList(enAchievementType type)
    {
        ReqGetAchievementList req = new ReqGetAchievementList();

        req.type = type;
        NetEngine.Instance.SendMsg<ReqGetAchievementList>((ushort)ClientCmd.CMD_REQ_GET_ACHIEVEMENT_LIST, req);
    }

    //界面显示
    void ShowDefaultPanel(IEvent evt)
    {
        // A linear search of myTitleList for curTitleID follows; if no entry matches, the title
        // text is empty and no title toggle is turned on.
        ResGetAchievementInfo infoBuls = (ResGetAchievementInfo)(evt.GetData());
        //获取称号文本
        TitleInfo curTitle = null;
        for (int i = 0; i < infoBuls.myTitleList.Count; i++)
        {
            if (infoBuls.myTitleList[i].id == infoBuls.curTitleID)
            {
                curTitle = infoBuls.myTitleList[i];
                break;
            }
        }

        txt_title.text = curTitle == null ? string.Empty : curTitle.name;
        txt_point.text = infoBuls.point + "";
        // Float division: 30 of 120 points sets the slider to 0.25. With allPoint 0 it does not
        // throw.
        sdr_schedule.value = (float)infoBuls.point / (float)infoBuls.allPoint;

        //成就箱设置
        box1.GetComponent<AchievementBox>().Init(infoBuls.boxList[0]);
        box2.GetComponent<AchievementBox>().Init(infoBuls.boxList[1]);
        box3.GetComponent<AchievementBox>().Init(infoBuls.boxList[2]);
        box4.GetComponent<AchievementBox>().Init(infoBuls.boxList[3]);

        //清除以前的称号
        foreach (Transform subTf in containerTitle.transform)
        {
            Destroy(subTf.gameObject);
        }

        //生成 第一个是默认称号
        foreach (TitleInfo subInfo in infoBuls.myTitleList)
        {
            GameObject tmpCell = Instantiate(item_titleCellTemp);
            tmpCell.GetComponent<Item_titleCell>().Init(subInfo);
            // After parenting, scale and anchored position are reset so each cell starts at its
            // parent's origin with unit scale; list rows get the same treatment.
            tmpCell.transform.SetParent(containerTitle.transform);
            var toggle = tmpCell.GetComponent<Toggle>();
            toggle.group = containerTitle;

            tmpCell.transform.localScale = Vector3.one;
            tmpCell.GetComponent<RectTransform>().anchoredPosition = Vector2.zero;

            // The current title is switched on and stored directly as currentSelectTitle,
            // bypassing SelectNewTitle, so lastSelectTitle is left unchanged.
            if (curTitle != null && subInfo.id == curTitle.id)
            {
                toggle.isOn = true;
                AchievementManager.Instance.currentSelectTitle = tmpCell.GetComponent<Item_titleCell>();
            }
        }
    }

    //确认选择
    void RefreshDefaultPanel(IEvent evt)
    {
        // Reads the selection that SelectNewTitle recorded when the cell was clicked; it must be
        // non-null when this event arrives.
        txt_title.text = AchievementManager.Instance.currentSelectTitle.myInfo.name;
        DmRuntimeData.Instance.getActorBasicData().title = txt_title.text;
        // The name label is looked up by scene path; if it is absent, only the panel and the actor
        // data change.
        GameObject obj = GameObject.Find("Canvas_GO/mainUI/nameLayer/ProtagonistName");
        if (obj != null)
        {
            obj.GetComponent<PlayerName>().TitleName.text = txt_title.text;
        }
    }

    //显示每个成就列表
    void ShowGetAchievementList(IEvent evt)
    {
        // Lets only the first unearned achievement with a nonzero target show its progress; for
        // the Special type every row shows it. Example: rows earned, unearned with target 10, and
        // unearned with target 5 show progress only on the second.
        bool isShowAttach = true;//是否为进度显示（只显示一个）

        ResGetAchievementList infoBuls = (ResGetAchievementList)(evt.GetData());

        foreach (Transform subTf in containerAchievement)
        {
            Destroy(subTf.gameObject);
        }

        foreach (AchievementInfo subInfo in infoBuls.achievementList)
        {
            GameObject go = Instantiate(item_achCellTemp);
            if (infoBuls.type == enAchievementType.enAch_Special || (subInfo.targetPoint != 0 && subInfo.isHasIt == 0 && isShowAttach))
            {
                go.GetComponent<Item_achCell>().Init(subInfo, true);
                isShowAttach = false;
            }
            else
            {                
                go.GetComponent<Item_achCell>().Init(subInfo, false);
            }
            go.transform.SetParent(containerAchievement);
            go.transform.localScale = Vector3.one;
            go.GetComponent<RectTransform>().anchoredPosition = Vector2.zero;
        }
    }

    //选中‘称号’时显示称号板块，否则显示成就板块
    public void ToggleDefault(bool isOn)
    {
        // The two panels are always shown one at a time.
        panelTitle.SetActive(isOn);
        panelAchievement.SetActive(!isOn);
    }

    //各个子板块按钮控制：发送请求
    public void ReqGetAchievementList_Grow(bool isOn)
    {
        // Toggles call back with false when turned off. Returning then means only the toggle being
        // turned on sends a request, and the other category handlers below do the same.
        if (!isOn)
        {
            return;
        }
        ReqGetAchievementList(enAchievementType.enAch_Grow);
    }
    public void ReqGetAchievementList_Athletics(bool isOn)
    {
        if (!isOn)
        {
            return;
        }
        ReqGetAchievementList(enAchievementType.enAch_Athletics);
    }
    public void ReqGetAchievementList_Family(bool isOn)
    {
        if (!isOn)
        {
            return;
        }
        ReqGetAchievementList(enAchievementType.enAch_Family);
    }
    public void ReqGetAchievementList_Study(bool isOn)
    {
        if (!isOn)
        {
            return;
        }
        ReqGetAchievementList(enAchievementType.enAch_Study);
    }
    public void ReqGetAchievementList_Treasure(bool isOn)
    {
        if (!isOn)
        {
            return;
        }
        ReqGetAchievementList(enAchievementType.enAch_Treasure);
    }
    public void ReqGetAchievementList_Recharge(bool isOn)
    {
        if (!isOn)
        {
            return;
        }
        ReqGetAchievementList(enAchievementType.enAch_Recharge);
    }
    public void ReqGetAchievementList_Social(bool isOn)
    {
        if (!isOn)
        {
            return;
        }
        ReqGetAchievementList(enAchievementType.enAch_Social);
    }
    public void ReqGetAchievementList_Task(bool isOn)
    {
        if (!isOn)
        {
            return;
        }
        ReqGetAchievementList(enAchievementType.enAch_Task);
    }
    public void ReqGetAchievementList_Special(bool isOn)
    {
        if (!isOn)
        {
            return;
        }
        ReqGetAchievementList(enAchievementType.enAch_Special);
    }

    public void ClosePanel()
    {
        // Also gives joystick and camera control back before popping this panel off the UI stack.
        AudioManager.Instance.playMusicByID(34);
        MoveJoystickController.Instance.EnableMoveJoystick(true);
        MoveJoystickController.Instance.EnableCameraController(true);
        UIManager.Instance.pop();
    }
}
