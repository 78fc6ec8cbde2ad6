/*
 * Shows the union's task list and the detail of the selected task, with receive, give-up and award
 * buttons and a cooldown countdown. OnEnable subscribes to panel updates and requests the task
 * info. The response builds one toggle row per task in a shared group and turns the first one on.
 * The detail event fills the detail area, sets the buttons from the task state and starts a
 * once-per-second ShowTime loop. curTask is shared by the countdown, the server replies in
 * UpdatePanel and the button handlers, which all act on the task selected last.
 */
using UnityEngine;
using UnityEngine.UI;
using ValnoZa;
using torvatra;


public class SU_TaskList : MonoBehaviour
{

    public Text txt_allHonor;
    public ToggleGroup taskContainer;
    public GameObject panelConfirmReceive;
    public GameObject panelMask;
    //detail
    public Text txt_canNum;
    public Text txt_description;
    public Text txt_takeTime;
    public Transform awardContainer;
    public Button btn_receive;
    public Button btn_giveUp;
    public Button btn_takeAward;

    DmActorUnionData myUnionData;
    GameObject item_taskTemp;
    GameObject item_awardTemp;
    //任务刷新剩余时间(秒)
    int beginShowTime;

    /// <summary>
    /// Set only by ShowTaskDetail. The countdown, UpdatePanel and every button handler read and
    /// change this row's info.
    /// </summary>
    Item_SU_task curTask;//选中的项

    void Awake()
    {
        // These two subscriptions last for the object's whole life, while UpdatePanel is
        // subscribed only while enabled.
        StudentUnionManager.Instance.AddListener(ProcessID._CMD_RES_TASK_LIST_OF_UNION, this, ShowTaskList);
        TorvatraCustomEvent.UpdateTaskDetailEvent += ShowTaskDetail;
        item_taskTemp = AssetLoader.Instance.purePrefab("Prefabs/ModulePrefabs/StudentUnionModule/item_task");
        item_awardTemp = AssetLoader.Instance.purePrefab("Prefabs/ModulePrefabs/StudentUnionModule/item_award");
        myUnionData = StudentUnionManager.Instance.MyUnionData;
    }
    void OnDestroy()
    {
        StudentUnionManager.Instance.DetachListener(ProcessID._CMD_RES_TASK_LIST_OF_UNION, this, ShowTaskList);
        TorvatraCustomEvent.UpdateTaskDetailEvent -= ShowTaskDetail;
        // A pending ShowTime repeat would keep firing, so it is cancelled here as well as in
        // OnDisable.
        if (IsInvoking("ShowTime"))
        {
            CancelInvoke("ShowTime");
        }
    }

    void OnEnable()
    {
        // Server replies to receive, give up and take award update this panel only while it is
        // enabled.
        TorvatraCustomEvent.UpdatePanelEvent += UpdatePanel;
        ReqGetMyUnionTaskInfo req = new ReqGetMyUnionTaskInfo();
        req.unionID = myUnionData.unionID;
        NetEngine.Instance.SendMsg<ReqGetMyUnionTaskInfo>((ushort)ClientCmd.CMD_REQ_GET_MYUNION_TASKINFO, req);
    }

    void OnDisable()
    {
        TorvatraCustomEvent.UpdatePanelEvent -= UpdatePanel;
        // Rows are destroyed on disable so that a stale list is not shown before the next response
        // arrives.
        foreach (Transform child in taskContainer.transform)
        {
            Destroy(child.gameObject);
        }

        if (IsInvoking("ShowTime"))
        {
            CancelInvoke("ShowTime");
        }
    }

    //显示任务列表
    void ShowTaskList(IEvent evt)
    {
        ResGetMyUnionTaskInfo res = (ResGetMyUnionTaskInfo)evt.GetData();
        txt_allHonor.text = res.allHonorOfWeek.ToString();
        foreach (Transform child in taskContainer.transform)
        {
            Destroy(child.gameObject);
        }
        for (int i = 0; i < res.unionTaskInfoList.Count; i++)
        {
            // Only the first row is switched on. Because all rows share one toggle group, this
            // makes the first task the default selection; otherwise both branches build the same
            // row.
            if (i == 0)
            {
                GameObject go1 = GameObject.Instantiate(item_taskTemp);
                go1.GetComponent<Item_SU_task>().Init(res.unionTaskInfoList[i]);
                go1.transform.SetParent(taskContainer.transform);
                go1.GetComponent<Toggle>().group = taskContainer;
                go1.GetComponent<Toggle>().isOn = true;
                go1.transform.localScale = Vector3.one;
            }
            else
            {
                GameObject go1 = GameObject.Instantiate(item_taskTemp);
                go1.GetComponent<Item_SU_task>().Init(res.unionTaskInfoList[i]);
                go1.transform.SetParent(taskContainer.transform);
                go1.GetComponent<Toggle>().group = taskContainer;
                go1.transform.localScale = Vector3.one;
            }
        }
    }


    //任务详情
    void ShowTaskDetail(Item_SU_task itemSelected)
    {
        //update time
        if (IsInvoking("ShowTime"))
        {
            // Stops the previous task's countdown before curTask is replaced.
            CancelInvoke("ShowTime");
        }
        curTask = itemSelected;

        UnionTaskInfo info = itemSelected.myInfo;

        // Shows the task count against a fixed 8.
        txt_canNum.text = string.Format("{0} / 8",info.TaskCount);
        txt_description.text = info.TaskDesc;

        //清空原有奖励
        foreach (Transform child in awardContainer)
            Destroy(child.gameObject);

        //显示奖励
        foreach (ClientAwardInfo award in info.awardList)
        {
            GameObject go = GameObject.Instantiate<GameObject>(item_awardTemp);
            //数量
            if (award.param2 > 1)
            {
                // Only counts above 1 show the number label, so an award with a count of 5 shows
                // "5" and a count of 1 shows none.
                GameObject text_num = go.transform.Find("Text").gameObject;
                text_num.SetActive(true);
                text_num.GetComponent<Text>().text = award.param2.ToString();
            }
            go.transform.SetParent(awardContainer);
            go.transform.localScale = Vector3.one;
        }

        // Unreceived allows receiving only while the count is above zero, Received allows only
        // giving up, and Finished shows just the award button. Any other state leaves the buttons
        // as they were.
        switch (info.TaskState)
        {
            case UnionTaskInfo.enUnionTaskState.enTaskState_Unreceived:
                btn_receive.gameObject.SetActive(true);
                btn_giveUp.gameObject.SetActive(true);
                btn_takeAward.gameObject.SetActive(false);
                btn_receive.interactable = info.TaskCount > 0;
                btn_giveUp.interactable = false;
                break;
            case UnionTaskInfo.enUnionTaskState.enTaskState_Received:
                btn_receive.gameObject.SetActive(true);
                btn_giveUp.gameObject.SetActive(true);
                btn_takeAward.gameObject.SetActive(false);
                btn_receive.interactable = false;
                btn_giveUp.interactable = true;
                break;
            case UnionTaskInfo.enUnionTaskState.enTaskState_Finished:
                btn_receive.gameObject.SetActive(false);
                btn_giveUp.gameObject.SetActive(false);
                btn_takeAward.gameObject.SetActive(true);
                break;
        }

        //show time
        beginShowTime = info.coolingTime + 1;
        // The first call runs at once and decrements first, so the extra second added above makes
        // the first shown value equal coolingTime.
        InvokeRepeating("ShowTime", 0, 1);
    }

    void ShowTime()
    {

        // The count lives in beginShowTime and drops by one each second.
        beginShowTime--;
        // Example: 3661 seconds gives h = 1, m = 61 / 60 = 1 and s = 61 % 60 = 1, shown as 1时 1分
        // 1秒.
        int h = beginShowTime / 3600;
        int m = beginShowTime % 3600 / 60;
        int s = (beginShowTime % 3600) % 60;

        // Writing the value back keeps the row's info current, so selecting the task again resumes
        // from the remaining time.
        curTask.myInfo.coolingTime = beginShowTime;

        // At zero the row is disabled, the detail area is blanked, all three buttons are hidden
        // and the repeat stops.
        if (beginShowTime == 0)
        {
            curTask.SetMeDisable();
            //disable
            txt_canNum.text = string.Empty;
            txt_description.text = string.Empty;
            txt_takeTime.text = string.Empty;
            foreach (Transform child in awardContainer)
                Destroy(child.gameObject);
            btn_receive.gameObject.SetActive(false);
            btn_giveUp.gameObject.SetActive(false);
            btn_takeAward.gameObject.SetActive(false);

            CancelInvoke("ShowTime");
        }
        else
        {
            txt_takeTime.text = string.Format("{0}时 {1}分 {2}秒", h, m, s);
        }
    }

    void UpdatePanel(ClientCmd cmd, object o)
    {
        switch (cmd)
        {
            // Receiving uses up one count, so the counter is lowered and redrawn here without
            // waiting for a new list.
            case ClientCmd.CMD_RES_RECEIVE_MYUNION_ONETAKE:
                curTask.myInfo.TaskState = UnionTaskInfo.enUnionTaskState.enTaskState_Received;
                btn_receive.interactable = false;
                btn_giveUp.interactable = true;
                curTask.myInfo.TaskCount--;
                txt_canNum.text = string.Format("{0} / 8", curTask.myInfo.TaskCount); ;
                break;
            case ClientCmd.CMD_RES_GIVEUP_MYUNION_ONETAKE:
                curTask.myInfo.TaskState = UnionTaskInfo.enUnionTaskState.enTaskState_Unreceived;
                btn_receive.interactable = true;
                btn_giveUp.interactable = false;
                break;
            // After the award is taken the task returns to Unreceived, and receiving is allowed
            // again only if counts remain.
            case ClientCmd.CMD_RES_TAKE_MYUNION_AWARD:
                curTask.myInfo.TaskState = UnionTaskInfo.enUnionTaskState.enTaskState_Unreceived;
                btn_receive.gameObject.SetActive(true);
                btn_giveUp.gameObject.SetActive(true);
                btn_takeAward.gameObject.SetActive(false);
                btn_receive.interactable = curTask.myInfo.TaskCount > 0;
                btn_giveUp.interactable = false;
                break;
        }
    }

    /// <summary>
    /// 接取任务按钮
    /// Btn
    /// </summary>
    public void ReceiveTaskClick()
    {
        // With three or fewer counts left, the confirm panel opens instead of a request being
        // sent; ConfirmReceiveTask then sends it.
        if (curTask.myInfo.TaskCount <= 3)
        {
            panelConfirmReceive.SetActive(true);
            panelMask.SetActive(true);
            return;
        }

        ReqReceiveMyUnionTask req = new ReqReceiveMyUnionTask();
        req.unionID = myUnionData.unionID;
        req.TaskID = curTask.myInfo.TaskID;
        NetEngine.Instance.SendMsg<ReqReceiveMyUnionTask>((ushort)ClientCmd.CMD_REQ_RECEIVE_MYUNION_ONETAKE, req);
    }


    /// <summary>
    /// Btn
    /// </summary>
    public void ConfirmReceiveTask()
    {
        // Sends nothing and shows a hint when the player's ticket value is below
        // UnionDataHandler.MoreTaskDiamond.
        if (DmRuntimeData.Instance.getActorBasicData().ticket < UnionDataHandler.MoreTaskDiamond)
        {
            MoveTextManager.Instance.Add2DTextDefault("接受失败，钻石不足！",1f);
            return;
        }
        ReqReceiveMyUnionTask req = new ReqReceiveMyUnionTask();
        req.unionID = myUnionData.unionID;
        req.TaskID = curTask.myInfo.TaskID;
        NetEngine.Instance.SendMsg<ReqReceiveMyUnionTask>((ushort)ClientCmd.CMD_REQ_RECEIVE_MYUNION_ONETAKE, req);
    }

    /// <summary>
    /// 放弃任务按钮
    /// Btn
    /// </summary>
    public void GiveUpTaskClick()
    {
        // The reply is handled in UpdatePanel, which sets the task back to Unreceived and swaps
        // which button is usable.
        ReqGiveUpMyUnionTask req = new ReqGiveUpMyUnionTask();
        req.unionID = myUnionData.unionID;
        req.TaskID = curTask.myInfo.TaskID;
        NetEngine.Instance.SendMsg<ReqGiveUpMyUnionTask>((ushort)ClientCmd.CMD_REQ_GIVEUP_MYUNION_ONETAKE, req);
    }


    /// <summary>
    /// 领取奖励按钮
    /// Btn
    /// </summary>
    public void TakeAwardsClick()
    {
        // The reply is handled in UpdatePanel, which resets the task to Unreceived and shows the
        // receive and give-up buttons again.
        ReqTakeMyUnionAward req = new ReqTakeMyUnionAward();
        req.unionID = myUnionData.unionID;
        req.TaskID = curTask.myInfo.TaskID;
        NetEngine.Instance.SendMsg<ReqTakeMyUnionAward>((ushort)ClientCmd.CMD_REQ_TAKE_MYUNION_AWARD, req);
    }
}
