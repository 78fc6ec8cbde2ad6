/*
 * Keeps the client's task list, which setUP fills and four server messages keep up to date once
 * Init has registered for them. Every change runs updataUI. That refreshes the award count and
 * scroll view only while taskUI is set, and always recomputes the red points on main menu id 1009
 * and the three tab markers. getTaskShowList filters tasks by tab and orders them by state for
 * display. taskGo accepts a main task and walks to its NPC or opens its function module. The award
 * group table is read once, when Instance first creates the manager, and serves the popup after a
 * successful award take.
 */
using UnityEngine;
using System.Collections.Generic;
using ValnoZa;
using torvatra;
using rallavio;



public class TaskManager : EventDispatcher, IPacketReceiver
{
    #region 变量
    /// <summary>
    /// While null, updataUI skips the award count and scroll view and only updates red points.
    /// </summary>
    public TaskUI taskUI;
    /// <summary>
    /// Tab index read by updateAward; only 1 makes it count daily tasks into hasAward.
    /// </summary>
    public int _indexContent;
    /// <summary>
    /// Shared by every lookup and update here; openTaskUI may put a locally built guide task at its
    /// head.
    /// </summary>
    public List<ClientTaskInfo> _taskList = new List<ClientTaskInfo>();

    /// <summary>
    /// Static; filled once, when Instance first creates the singleton.
    /// </summary>
    private static List<AWARD_GROUP_CONFIG> taskAwards;
    private static TaskManager instance = null;
    public int taskGoId;

    private int hasAward=0;
    /// <summary>
    /// Number of daily tasks in the Finished or AwarDed state, as last computed by updateAward or
    /// getTaskShowList. Both reset it to 0 first, so it stays 0 unless the daily tab (index 1) was
    /// used.
    /// </summary>
    public int HasAward
    {
        get { return hasAward; }
    }
    /// <summary>
	/// Return singleton instance for this manager
	/// </summary>
	public static TaskManager Instance
    {
        get
        {
            // Make sure there is only one instance
            if (instance == null)
            {
                //单例中获取表数据
				taskAwards = DataManager.Instance.ReadOneDataConfig<AWARD_GROUP_CONFIG_ARRAY>("rallavio_task_award_group").items;
                instance = new TaskManager();
            }
            return instance;
        }
    }


    #endregion

    public void Init()
    {
        NetEngine netEngine = NetEngine.Instance;
        // Init must run before these messages arrive; until then none of them reach
        // onPacketArrived.
        netEngine.addPacketReceiver(ClientCmd.CMD_PHS_UPDATE_TASK_COUNT, this);
        netEngine.addPacketReceiver(ClientCmd.CMD_RES_TAKE_TASK_AWARD, this);
        netEngine.addPacketReceiver(ClientCmd.CMD_PHS_ADD_TASK, this);
        netEngine.addPacketReceiver(ClientCmd.CMD_RES_ACCEPT_TASK, this);
    }

	/// <summary>
	/// Group id looked up when a take-award success arrives, so it must be set before the take
	/// request's response.
	/// </summary>
	public int curTakedAwakeGroupId;

    /// <summary>
    /// 打开任务界面
    /// </summary>
    public void openTaskUI()
    { 

		// At guide point 3001, with isHasAward false, a finished daily task with id _taskGuideId
		// is put at the head before the window opens. Each such call inserts another copy.
		if (NoviceGuideManager.Instance.getCurrentPoint() == 3001 && !isHasAward())
		{
			ClientTaskInfo taskinfo = new ClientTaskInfo();
			taskinfo.TaskID = NoviceGuideManager.Instance._taskGuideId;
			taskinfo.TaskName = "新手引导任务测试";
			taskinfo.TaskIcon = 0;
			taskinfo.TaskAllCount = 1;
			taskinfo.AwardID = 1;
			taskinfo.TaskCount = 1;
			taskinfo.TaskState = enTaskState.enTaskState_Finished;
			taskinfo.TaskClass = enTaskClass.enTaskClass_Everyday;
			_taskList.Insert(0, taskinfo);
			UIManager.Instance.push("task", "Prefabs/ModulePrefabs/TaskModule/TaskUI");
		}
		else
		{
            UIManager.Instance.push("task", "Prefabs/ModulePrefabs/TaskModule/TaskUI");
		}
    }



    /**
     * @brief 设置任务列表
     */
    public void setUP(List<torvatra.ClientTaskInfo> task_list)
    {
        // Replaces the whole list, which also drops any guide task inserted by openTaskUI.
        _taskList.Clear();
        _taskList.AddRange(task_list);
    }



    public void onPacketArrived(ClientCmd cmd, Packet packet)
    {
        switch (cmd)
        {
            //更新任务数量
            case ClientCmd.CMD_PHS_UPDATE_TASK_COUNT:
                PshUpdateTaskCount pshUpdateTaskCount = packet.readPBBody<PshUpdateTaskCount>();
                // Only the first task with a matching TaskID is updated; when none matches, the
                // list is unchanged but the UI still refreshes.
                for (int i = 0; i < _taskList.Count; i++)
                {
                    if (_taskList[i].TaskID == pshUpdateTaskCount.TaskID)
                    {
                        _taskList[i].TaskState = pshUpdateTaskCount.TaskState;
                        _taskList[i].TaskCount = pshUpdateTaskCount.TaskCount;
                        _taskList[i].TaskClass = pshUpdateTaskCount.TaskClass;
                        _taskList[i].TaskState = pshUpdateTaskCount.TaskState;
                        break;
                    }
                }

               updataUI();
                break;
            //领取任务奖励
            case ClientCmd.CMD_RES_TAKE_TASK_AWARD:
                ResTakeTaskAward resTakeTaskAward = packet.readPBBody<ResTakeTaskAward>();
                if (resTakeTaskAward.iRet == 0)
                {
                    MoveTextManager.Instance.Add2DTextDefault("领取成功",1);
					List<AWARD_GROUP_CONFIG> awakeShowList = GetTaskAwardsByGroupId(curTakedAwakeGroupId);
					// The popup shows only when the group has rows and the window is open;
					// updataUI runs either way.
					if (awakeShowList.Count > 0 && taskUI!=null)
					{
						taskUI.showAward(awakeShowList);
					}
                   updataUI();

                }
                else if (resTakeTaskAward.iRet == ResTakeTaskAward.enRetCode.enRetCode_Fail)
                {
                    MoveTextManager.Instance.Add2DTextDefault("领取失败", 1);
                }
                else if (resTakeTaskAward.iRet == ResTakeTaskAward.enRetCode.enRetCode_NoFinish)
                {
                    MoveTextManager.Instance.Add2DTextDefault("任务未完成", 1);
                }
                else if (resTakeTaskAward.iRet == ResTakeTaskAward.enRetCode.enRetCode_HaveTaked)
                {
                    MoveTextManager.Instance.Add2DTextDefault("奖励已领取", 1);
                }
                else if (resTakeTaskAward.iRet == ResTakeTaskAward.enRetCode.enRetCode_NoPacketSpace)
                {
                    MoveTextManager.Instance.Add2DTextDefault("背包空间不足", 1);
                }
                else if (resTakeTaskAward.iRet == ResTakeTaskAward.enRetCode.enRetCode_NoTask)
                {
                    MoveTextManager.Instance.Add2DTextDefault("没有该任务", 1);
                }

                break;
            case ClientCmd.CMD_PHS_ADD_TASK:
                PshAddTask pshAddTask = packet.readPBBody<PshAddTask>();
                // Appended without checking whether the TaskID is already present.
                _taskList.Add(pshAddTask.taskInfo);
                updataUI();
                break;
            case ClientCmd.CMD_RES_ACCEPT_TASK:
                ResAcceptTask resAcceptTask = packet.readPBBody<ResAcceptTask>();                
               
                if (resAcceptTask.iRet == 0)
                {
                    // Every task with that id is set to Open, not just the first.
                    foreach (ClientTaskInfo taskInfo in _taskList)
                    {
                        if (taskInfo.TaskID == resAcceptTask.TaskID)
                            taskInfo.TaskState = enTaskState.enTaskState_Open;
                    }
			        updataUI();
                }
                else if (resAcceptTask.iRet == ResAcceptTask.enRetCode.enRetCode_Fail)
                {                 
                    MoveTextManager.Instance.Add2DTextDefault("接受任务失败", 1);
                }
                break;
       
        }
    }

    //删除开启的任务
    public void removeTaskById(int id)
    {
        // Removes only the first match and does not refresh the UI or red points.
        for (int i = 0; i < _taskList.Count; i++)
        {
            if (_taskList[i].TaskID == id)
            {
                _taskList.RemoveAt(i);
                break;
            }
        }
    }

	///<summary>
	///更新UI
	///</summary>
	private void updataUI()
	{
		// The award count and scroll view need the window, but red points run regardless because
		// they also drive the main menu marker.
		if (taskUI != null)
        {
            updateAward();
            taskUI.updateScrollView();
		}
		updateRedPoint();

	}

	public void updateAward()
	{
		//计算每日任务红点
		hasAward = 0;
		for (int i = 0; i < _taskList.Count; i++)
		{
			// Counts only when _indexContent is 1; for any other tab hasAward stays 0.
			if (_indexContent == 1 && _taskList[i].TaskClass == enTaskClass.enTaskClass_Everyday)
			{
				if (_taskList[i].TaskState == enTaskState.enTaskState_Finished || _taskList[i].TaskState == enTaskState.enTaskState_AwarDed)
				{
					hasAward++;
				}
			}
		}
	}
    
    /// <summary>
    /// 得到任务奖励根据组ID
    /// </summary>

    public List<AWARD_GROUP_CONFIG>GetTaskAwardsByGroupId(int id)
    {
		List<AWARD_GROUP_CONFIG> awardsShowList = new List<AWARD_GROUP_CONFIG>();
        // Returns every row whose id matches, in table order; the result may be empty but is never
        // null.
        foreach (AWARD_GROUP_CONFIG taksAward in taskAwards)
        {
            if (taksAward.id == id)
            {
				awardsShowList.Add(taksAward);
            }
        }
		return awardsShowList;
    }

    /// <summary>
    /// 是否独立任务
    /// </summary>
	public bool isMultiType(int type)
    {
		if (type == 5 || type == 6 || type == 7 || type == 8 || type == 9 || type == 15)
		{
			return true;
		}
		else
		{
			return false;
		}  
    }

    public ClientTaskInfo getTaskById(int id)
    {
        foreach (ClientTaskInfo taskInfo in _taskList)
        {
            if (taskInfo.TaskID == id)
            {
                return taskInfo;
            }
        }
        return null;
    }

    public List<ClientTaskInfo> getTaskShowList(int indexContent)
    {
        List<ClientTaskInfo> tasklist = new List<ClientTaskInfo>();
        // Resets the shared counter; only indexContent 1 adds to it, so other tabs leave it at 0.
        hasAward = 0;
        foreach (ClientTaskInfo taskInfo in _taskList)
        {
            // Index 1 keeps daily tasks, 0 main tasks and 2 branch tasks; any other index yields
            // an empty list.
            if (indexContent == 1 && taskInfo.TaskClass == enTaskClass.enTaskClass_Everyday)
            {
                tasklist.Add(taskInfo);
                if (taskInfo.TaskState == enTaskState.enTaskState_Finished || taskInfo.TaskState == enTaskState.enTaskState_AwarDed)
                {
                    hasAward++;
                }
            }
            if (indexContent == 0 && taskInfo.TaskClass == enTaskClass.enTaskClass_Main)
            {
                tasklist.Add(taskInfo);
            }
            if (indexContent == 2 && taskInfo.TaskClass == enTaskClass.enTaskClass_Branch)
            {
                tasklist.Add(taskInfo);

            }
        }
        List<ClientTaskInfo> openStatelist = new List<ClientTaskInfo>();
        List<ClientTaskInfo> unOpenStatelist = new List<ClientTaskInfo>();
        List<ClientTaskInfo> finishStatelist = new List<ClientTaskInfo>();
        List<ClientTaskInfo> AwardedStatelist = new List<ClientTaskInfo>();
        foreach (ClientTaskInfo taskInfo in tasklist)
        {
            // A task whose state matches none of these four cases is dropped from the result.
            switch (taskInfo.TaskState)
            {
                case 0:
                    unOpenStatelist.Add(taskInfo);
                    break;
                case enTaskState.enTaskState_Open:
                    openStatelist.Add(taskInfo);
                    break;
                case enTaskState.enTaskState_Finished:
                    finishStatelist.Add(taskInfo);
                    break;
                case enTaskState.enTaskState_AwarDed:
                    AwardedStatelist.Add(taskInfo);
                    break;
            }
        }

        tasklist.Clear();

        // Finished tasks come first, then open, unopened and awarded, each group in list order.
        // For example, [Open A, Finished B, Awarded C, Finished D] becomes [B, D, A, C].
        tasklist.AddRange(finishStatelist);
        tasklist.AddRange(openStatelist);
        tasklist.AddRange(unOpenStatelist);
        tasklist.AddRange(AwardedStatelist);

        return tasklist;
    }

    /// <summary>
    /// 是否有奖励
    /// </summary>
    public bool isHasAward()
    {
        //新的每日任务规则
        List<ClientTaskInfo> taskLists = getTaskShowList(1);
        // getTaskShowList(1) also recounts hasAward as a side effect; the result is true when any
        // daily task has state 0.
        foreach (ClientTaskInfo taskInfo in taskLists)
        {
            if (taskInfo.TaskState == 0)
            {
                return true;
            }
        }
        return false;

    }

    public void acceptTaskId(int taskid)
    {
        ReqAcceptTask req = new ReqAcceptTask();
        req.TaskID = taskid;
        NetEngine.Instance.SendMsg<ReqAcceptTask>((ushort)ClientCmd.CMD_REQ_ACCEPT_TASK, req);
    }

    public void taskGo(int taskid)
    {
        taskGoId = taskid;
        // taskGoId is stored before the lookup, so it changes even when the task is not found.
        ClientTaskInfo cinfo = getTaskInfoById(taskid);
        if (cinfo == null)
        {
            MoveTextManager.Instance.Add2DTextDefault("任务错误", 1);
            return;
        }
        // Only main tasks are acted on; other classes fall through silently.
        if (cinfo.TaskClass == enTaskClass.enTaskClass_Main)
        {
            // An accept request is sent on every call, whatever the task's current state.
            acceptTaskId(taskGoId);
            int npcindex = NpcManager.Instance.getNpcIndexByTaskId(taskGoId);
            // An index above 0 walks the player to that NPC, re-enables joystick and camera, and
            // closes the window. Otherwise the function module named by the task's indexFunc
            // opens.
            if (npcindex > 0)
            {
                OtherManager.Instance.playerGotoNPC(npcindex);
                MoveJoystickController.Instance.EnableMoveJoystick(true);
                MoveJoystickController.Instance.EnableCameraController(true);
                if (taskUI)
                {
                    taskUI.close();
                }
            }
            else
            {
                MainMenuNewManager.Instance.openModleByIndex(getTaskInfoById(taskGoId).indexFunc);
            }
        }
    }

    public void taskGoCallBack(int npc=0)
    {
        // Uses the taskGoId from the last taskGo call; npc defaults to 0.
        NpcManager.Instance.openNpcDiaLogue(taskGoId, npc);
    }

    private ClientTaskInfo getTaskInfoById(int taskid)
    {
        for (int i = 0; i < _taskList.Count; i++)
        {
            if (_taskList[i].TaskID == taskid)
            {
                return _taskList[i];
            }
        }
        return null;
    }
	public void updateRedPoint()
	{
		// The flags mark a Finished task in the main, daily and branch classes; the counters count
		// Open tasks in the same classes.
		bool OneTaskResult = false;
		bool EveradyTaskResult = false;
		bool branchTaskResult = false;
	
		int signNumber = 0;
		int everadyTaskNumber = 0;
		int branchTaskNumber = 0;
		 
		for (int i = 0; i < _taskList.Count; i++)
		{
			if ( _taskList[i].TaskClass == enTaskClass.enTaskClass_Everyday)
			{			
				if (_taskList[i].TaskState == enTaskState.enTaskState_Finished)
				{
					EveradyTaskResult = true;
				}
				else if (_taskList[i].TaskState == enTaskState.enTaskState_Open)
				{
					everadyTaskNumber++;
				}

			}
			if (_taskList[i].TaskClass == enTaskClass.enTaskClass_Main)
			{

				
				if (	_taskList[i].TaskState == enTaskState.enTaskState_Finished)
				{
					OneTaskResult = true;
				}
				else if (_taskList[i].TaskState == enTaskState.enTaskState_Open)
				{
					signNumber++;	
				}
			}
			if ( _taskList[i].TaskClass == enTaskClass.enTaskClass_Branch)
			{			
				if (_taskList[i].TaskState == enTaskState.enTaskState_Finished)
				{
					branchTaskResult = true;
				}
				else if (_taskList[i].TaskState == enTaskState.enTaskState_Open)
				{
					branchTaskNumber++;	
				}
			}
		}
		// Menu marker 1009 turns on when any class has a Finished task.
		MainMenuNewManager.Instance.ShowRedPointById(1009, OneTaskResult || EveradyTaskResult || branchTaskResult, RedPointType.NormalPoint);
		if(taskUI != null)
		{
			// All three tab markers go off first. Each then returns as an image if its class has a
			// Finished task, or else as a count of Open tasks above zero. For example, main tasks
			// Open, Open and Unopened with none finished show "2" on redPoint1.
			taskUI.redPoint1.gameObject.SetActive(false);
			taskUI.redPoint2.gameObject.SetActive(false);
			taskUI.redPoint3.gameObject.SetActive(false);

			if(OneTaskResult == true)
			{
				taskUI.redPoint1.gameObject.SetActive(true);
				taskUI.redPointText1.gameObject.SetActive(false);
				taskUI.redPointImage1.gameObject.SetActive(true);		
			}
			else 
			{
				if(signNumber > 0)
				{
					taskUI.redPoint1.gameObject.SetActive(true);
					taskUI.redPointText1.gameObject.SetActive(true);
					taskUI.redPointImage1.gameObject.SetActive(false);	
					taskUI.redPointText1.text = signNumber.ToString();
				}		
			}
			if(EveradyTaskResult == true)
			{
				taskUI.redPoint2.gameObject.SetActive(true);
				taskUI.redPointText2.gameObject.SetActive(false);
				taskUI.redPointImage2.gameObject.SetActive(true);		
			}
			else 
			{
				if(everadyTaskNumber > 0)
				{
					taskUI.redPoint2.gameObject.SetActive(true);
					taskUI.redPointText2.gameObject.SetActive(true);
					taskUI.redPointImage2.gameObject.SetActive(false);	
					taskUI.redPointText2.text = everadyTaskNumber.ToString();
				}				
			}
			if(branchTaskResult == true)
			{
				taskUI.redPoint3.gameObject.SetActive(true);
				taskUI.redPointText3.gameObject.SetActive(false);
				taskUI.redPointImage3.gameObject.SetActive(true);		
			}
			else 
			{	
				if(branchTaskNumber > 0)
				{
					taskUI.redPoint3.gameObject.SetActive(true);
					taskUI.redPointText3.gameObject.SetActive(true);
					taskUI.redPointImage3.gameObject.SetActive(false);	
					taskUI.redPointText3.text = branchTaskNumber.ToString();
				}	
			}
		}
	}

	/// <summary>
	/// 第一步 接受任务 id：21
	/// </summary>
	public void guideAcceptOne()
	{
		// Guide step that accepts task 21.
		acceptTaskId(21);
	}
}
