/*
 * Activity window: Start asks the server for the actor's activity list, and Init builds the tabs
 * when ActivityManager raises event 180001 with a List<ActivityInfo>. Each activity's id and type
 * go into ActivityManager.ActivityIdWithType. Seven known types reveal their headline tab, and
 * four of those also fill their content panel through its Init, sharing the award item prefab
 * loaded in Awake. The first revealed tab is switched on, and OnDestroy detaches the listener and
 * empties the shared id map.
 */
using torvatra;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using ValnoZa;

public class ActivityUI : MonoBehaviour {

    public GameObject headline_ContinueLogin;
    public GameObject headline_OpenServer;
    public GameObject headline_SuggestBug;
    public GameObject headline_Recharge;
    public GameObject headline_TorvatraRank;
    public GameObject headline_ScoreGiveTeleCharge;
    public GameObject headline_First51;

    [Space(20)]
    public ContinueLoginDay[] content_ContinueLogin;
    public OpenServer content_OpenServer;
    public SuggestBug content_SuggestBug;
    public Recharge content_Recharge;
    private GameObject item_awardTemp;

    void Awake()
    {
        // Subscribing in Awake puts the listener in place before Start sends the request.
        ActivityManager.Instance.AddListener(180001, this, Init);
        item_awardTemp = AssetLoader.Instance.purePrefab("Prefabs/ModulePrefabs/ActivityModule/item_award");
    }

    void Start()
    {
        ReqGetActivityList();
    }

    void OnDestroy()
    {
        ActivityManager.Instance.DetachListener(180001, this, Init);
        // Clearing here keeps a later window from adding ids that are still present, since
        // Dictionary.Add throws on a duplicate key.
        ActivityManager.Instance.ActivityIdWithType.Clear();
    }

    private void Init(IEvent evt)
    {
        List<ActivityInfo> ActivityList = evt.GetData() as List<ActivityInfo>;

        // A null or empty list leaves every tab hidden and no toggle switched on.
        if (ActivityList == null || ActivityList.Count == 0)
            return;

        foreach (var item in ActivityList)
        {
            ActivityManager.Instance.ActivityIdWithType.Add(item.id, item.type);
            // Only these seven types get a tab here; every type is still recorded in
            // ActivityIdWithType above. The first four also fill their panel.
            switch (item.type)
            {
                case enActivityType.enActivityType_ContinueLogin:
                    headlineOpenList.Add(headline_ContinueLogin);
                    headline_ContinueLogin.SetActive(true);
                    // Each slot shows the day its NumOfWeek names, counted from the activity's start.
                    foreach (var day in content_ContinueLogin)
                    {
                        // NumOfWeek is 1-based: for slot 3 the date is beginTime plus 2 days and
                        // the awards come from dayAwards[2]; item.dayIndex goes in as the
                        // current-day index.
                        day.Init(UnixTime.ConvertIntDateTime(item.beginTime).AddDays(day.NumOfWeek - 1), item.dayAwards[day.NumOfWeek - 1].awards, item.isCanTake, item.dayIndex, item.id, item_awardTemp);
                    }
                    break;
                case enActivityType.enActivityType_OpenServer:
                    headlineOpenList.Add(headline_OpenServer);
                    headline_OpenServer.SetActive(true);
                    // Open-server rewards come only from the first dayAwards entry.
                    content_OpenServer.Init(item.id, UnixTime.ConvertIntDateTime(item.beginTime), UnixTime.ConvertIntDateTime(item.endTime), item.content, item.dayAwards[0].awards, item.isCanTake, item_awardTemp);
                    break;
                case enActivityType.enActivityType_SuggestBug:
                    headlineOpenList.Add(headline_SuggestBug);
                    headline_SuggestBug.SetActive(true);
                    content_SuggestBug.Init(item.id, item.content);
                    break;
                case enActivityType.enActivityType_Recharge:
                    headlineOpenList.Add(headline_Recharge);
                    headline_Recharge.SetActive(true);
                    content_Recharge.Init(item.id, item.content);
                    break;
                case enActivityType.enActivityType_TorvatraRank:
                    headlineOpenList.Add(headline_TorvatraRank);
                    headline_TorvatraRank.SetActive(true);
                    break;
                case enActivityType.enActivityType_ScoreGiveTeleCharge:
                    headlineOpenList.Add(headline_ScoreGiveTeleCharge);
                    headline_ScoreGiveTeleCharge.SetActive(true);
                    break;
                case enActivityType.enActivityType_First51:
                    headlineOpenList.Add(headline_First51);
                    headline_First51.SetActive(true);
                    break;
            }
        }
        // Tabs are revealed in list order, so the first known type in the server's list becomes
        // the selected tab; that headline must carry a Toggle component.
        if (headlineOpenList.Count > 0)
            headlineOpenList[0].GetComponent<Toggle>().isOn = true;
    }

    /// <summary>
    /// Holds the revealed headline objects in arrival order; nothing in this class clears it.
    /// </summary>
    List<GameObject> headlineOpenList = new List<GameObject>();
    /// <summary>
    /// 向服务器请求活动列表
    /// </summary>
    private void ReqGetActivityList()
    {
        ReqGetActivityList msg = new ReqGetActivityList()
        {
            uidActor = DmRuntimeData.Instance.GetActorUID(),
        };
        NetEngine.Instance.SendMsg<ReqGetActivityList>((ushort)ClientCmd.CMD_REQ_GET_ACTIVITYLIST, msg);
    }

    /// <summary>
    /// Matches AbsChatRoom.ClosePanel: it re-enables joystick and camera control before popping
    /// this UI.
    /// </summary>
    public void ClosePanel()
    {
        AudioManager.Instance.playMusicByID(34);
        MoveJoystickController.Instance.EnableMoveJoystick(true);
        MoveJoystickController.Instance.EnableCameraController(true);
        UIManager.Instance.pop();
    }

    [Space(20)]
    [Header("测试数据")]
    public Image showImage;
    public InputField IconId;
    /// <summary>
    /// Test helper: shows the icon named by the trimmed IconId text from the Icon_01 set on
    /// showImage, and does nothing for blank input.
    /// </summary>
    public void ShowIcon()
    {
        if (string.IsNullOrEmpty(IconId.text.Trim()))
            return;
        showImage.overrideSprite = IconManager.Instance.LoadIcon("Icon_01", IconId.text.Trim());
    }
}
