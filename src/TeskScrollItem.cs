/*
 * Fills one row of a task list from a ClientTaskInfo and handles clicks on the row's button.
 * updateData writes the task's name, progress and description into the texts. It asks TaskManager
 * for the award group and lays up to three awards into fixed icon slots. It then picks the button
 * face and a click state from the task's state and class. onClickItem uses that stored state and
 * task to start the task, open a menu module or request the award, so updateData must run before
 * any click.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using torvatra;

public class TeskScrollItem : MonoBehaviour {

	public Text name_des;
	public Text body_des;
	public GameObject rewardItem1;
	public GameObject rewardItem2;
	public GameObject rewardItem3;
	public Button taskBt;
	public GameObject task_selectBG;
	public GameObject TaskItemBG;
	public GameObject hasReward;
	public Image iconImg1;
	public Image iconImg2;
	public Image iconImg3;
	public Text name1;
	public Text name2;
	public Text name3;
	public Text num1;
	public Text num2;
	public Text num3;
	
	/// <summary>
	/// Click mode set by updateData and read by onClickItem: 1 for an open task, 2 for a finished
	/// task whose award can be taken, 0 for everything else.
	/// </summary>
	private int state = 0;
	
	/// <summary>
	/// Copy of the task id that is sent in the award request.
	/// </summary>
	private int taskId = 0;
	
	private ClientTaskInfo _taskInfo;
	
	/// <summary>
	/// Display names indexed by award_type, with index 0 left empty so that type 1 reads the second
	/// entry; used only for awards that are not multi-type.
	/// </summary>
	string[] rewardNameByType = new string[]
	{
		string.Empty,
		"金币",
		"经验",
		"活跃度",
		"知识点",
		"技能道具",
		"功能道具",
		"碎片",
		"建筑",
		"装备",
		"积分",
		"称号",
		"钻石",
		"贡献点",
		"荣誉点",
		"物件",
		"繁荣度",
		"成就点",
		"体力值"
	};
	
	/// <summary>
	/// Holds one label per award slot filled, read back by DebugAwardListInfo; each updateData call
	/// adds to it.
	/// </summary>
	private List<string> awardList=new List<string>();
	
	public void updateData(ClientTaskInfo taskInfo){
		
		int type = TaskManager.Instance._indexContent;
		
		
		// A null task returns before any field or widget changes, so the row keeps showing its
		// previous task.
		if(taskInfo == null)
			return;	
		
		_taskInfo = taskInfo;
		
		taskId = taskInfo.TaskID;
		
		
		// Example: a task named Collect with TaskCount 2 and TaskAllCount 5 is shown as
		// Collect(2/5).
		name_des.text = taskInfo.TaskName + "(" + taskInfo.TaskCount + "/" + taskInfo.TaskAllCount + ")";
		
		body_des.text = taskInfo.TaskDesc.Trim();
		
		
		var list = TaskManager.Instance.GetTaskAwardsByGroupId (taskInfo.AwardID);
		
		// The slot icons and counts are switched off first, then on for each award shown.
		iconImg1.gameObject.SetActive(false); num1.gameObject.SetActive(false);
		iconImg2.gameObject.SetActive(false); num2.gameObject.SetActive(false);
		iconImg3.gameObject.SetActive(false); num3.gameObject.SetActive(false);
		// Only indexes 0 to 2 have a slot, so any award past the third is neither shown nor added
		// to awardList.
		for(int i = 0; i < list.Count; i ++){
			
			// For multi-type awards, param1 is an item template id and param2 is the count. With
			// param1 1001 and param2 3, the label is the template's name plus (1001) and the count
			// shows X3.
			if(TaskManager.Instance.isMultiType (list[i].award_type)){
				
				var itemInfo = BagManager.Instance.GetTemplateInfoById(list[i].param1);
				
				if(i == 0){
						
					awardList.Add(itemInfo.name +" ("+list[i].param1+")");
						
					iconImg1.gameObject.SetActive(true);
					num1.gameObject.SetActive(true);
					
					iconImg1.sprite = GetImageInAwardType(list[i].award_type,list[i].param1.ToString());
					num1.text = "X" + list[i].param2.ToString();
				}
				else if(i == 1){
					
					awardList.Add(itemInfo.name +" ("+list[i].param1+")");
						
					iconImg2.gameObject.SetActive(true);
					num2.gameObject.SetActive(true);
					iconImg2.sprite = GetImageInAwardType(list[i].award_type,list[i].param1.ToString());
					
					num2.text = "X" + list[i].param2.ToString();
				}
				else if(i == 2){
					
					awardList.Add(itemInfo.name +" ("+list[i].param1+")");
					iconImg3.gameObject.SetActive(true);
					num3.gameObject.SetActive(true);
					
					iconImg3.sprite = GetImageInAwardType(list[i].award_type,list[i].param1.ToString());
					num3.text = "X" + list[i].param2.ToString();
				}
			}else{
			
				// Other awards take their label from rewardNameByType and show param1 as the
				// count, so type 1 with param1 500 is labelled by the second name and shows X500.
				if(i == 0){
					
					awardList.Add(rewardNameByType[list[i].award_type]+" ("+list[i].param1+")");
					iconImg1.gameObject.SetActive(true);
					num1.gameObject.SetActive(true);
					
					iconImg1.sprite = GetImageInAwardType(list[i].award_type,list[i].param1.ToString());
					num1.text = "X" + list[i].param1.ToString();
				}
				else if(i == 1){
					
					awardList.Add(rewardNameByType[list[i].award_type]+" ("+list[i].param1+")");
					iconImg2.gameObject.SetActive(true);
					num2.gameObject.SetActive(true);
					
					iconImg2.sprite = GetImageInAwardType(list[i].award_type,list[i].param1.ToString());
					num2.text = "X" + list[i].param1.ToString();
				}
				else if(i == 2){
					
					awardList.Add(rewardNameByType[list[i].award_type]+" ("+list[i].param1+")");
					iconImg3.gameObject.SetActive(true);
					num3.gameObject.SetActive(true);
					
					iconImg3.sprite = GetImageInAwardType(list[i].award_type,list[i].param1.ToString());
					num3.text = "X" + list[i].param1.ToString();
				}
			}
		}
		
		// These defaults come before the state checks because the same row is refilled, and
		// widgets left on by an earlier task would otherwise stay visible.
		task_selectBG.SetActive(false);
		TaskItemBG.SetActive(true);
		taskBt.interactable = true;
		taskBt.gameObject.SetActive(true);
		hasReward.SetActive(false);
		
		SetShowTxt(1);
		
		state = 0;
		
		// An open task disables the button in both classes; main tasks show face 2 with the doing
		// marker, other tasks show face 3.
		if(taskInfo.TaskState == enTaskState.enTaskState_Open){
			
			taskBt.gameObject.SetActive(true);
			
			SetShowTxt(1);
			state = 1;
			if(_taskInfo.TaskClass == enTaskClass.enTaskClass_Main){
				taskBt.interactable = false;
				SetShowTxt(2);
			}else{
				taskBt.interactable = false;
				SetShowTxt(3);
			}
			
			
		}else if(taskInfo.TaskState == enTaskState.enTaskState_Finished){
			// A finished task keeps the button clickable with state 2, so the next click requests
			// the award.
			SetShowTxt(3);
			taskBt.gameObject.SetActive(true);
			state = 2;
		}else if(taskInfo.TaskState == enTaskState.enTaskState_AwarDed){
			
			// An awarded task hides the button and shows the reward mark, and state stays 0.
			SetShowTxt(4);
			taskBt.gameObject.SetActive(false);
			hasReward.SetActive(true);
			//任务已完成
		}else if(taskInfo.TaskState == 0 && _taskInfo.TaskClass == enTaskClass.enTaskClass_Everyday){
			
			// A daily task whose state value is 0 hides its button; any other unmatched state
			// keeps the defaults.
			taskBt.gameObject.SetActive(false);
		}
		
	}
	
	
	
	public void onClickItem(){
		
		// While the guide is at point 3003, a click accepts this task, moves the guide to 3004 and
		// skips the state handling.
		if (NoviceGuideManager.Instance.getCurrentPoint () == 3003) {
			TaskManager.Instance.acceptTaskId (_taskInfo.TaskID);
			NoviceGuideManager.Instance.guideByPoint(3004);
			return;
		} 
		
		
		// In state 0 only main tasks react; for other classes the click does nothing.
		if(state == 0){
			if(_taskInfo.TaskClass == enTaskClass.enTaskClass_Main){
				TaskManager.Instance.taskGo(_taskInfo.TaskID);
			}
		}else if(state == 1) {
			
			if (_taskInfo.TaskClass == enTaskClass.enTaskClass_Main) {
				MainMenuNewManager.Instance.openModleByIndex (_taskInfo.indexFunc);
			} else {	
				MainMenuNewManager.Instance.openModleByIndex (_taskInfo.indexFunc);
			}
			
		}
		else if( state == 2){
			
			AudioManager.Instance.playMusicByID(71);
			
			// The award group id is stored on TaskManager before the request, which carries only
			// the task id, is sent.
			TaskManager.Instance.curTakedAwakeGroupId = _taskInfo.AwardID;
			
			ReqTakeTaskAward req = new ReqTakeTaskAward();
			req.TaskID = taskId;
			NetEngine.Instance.SendMsg<ReqTakeTaskAward>((ushort)ClientCmd.CMD_REQ_TAKE_TASK_AWARD,req);
		}
	}
	
	/// <summary>
	/// Maps a face number to four widgets: 1 shows go, 2 shows get and doing, 3 shows get alone, 4
	/// shows geted, and any other value hides all four.
	/// </summary>
	private void SetShowTxt(int n){
		go.SetActive(n == 1);
		get.SetActive(n == 2 || n == 3);
		geted.SetActive(n == 4);
		doing.SetActive(n == 2);
	}
	
	public GameObject go;
	public GameObject get;
	public GameObject geted;
	public GameObject doing;
	
	/// <summary>
	/// Item types 5 to 9 and 15 load the sprite named by the caller; 10, 11, 13, 16 and unknown
	/// types share awardIcon_99; the others use fixed names.
	/// </summary>
	private Sprite GetImageInAwardType(int type,string spriteName = "")
	{
		Sprite v;
		if (type == 1){
			v = IconManager.Instance.LoadIcon("Icon_01", "awardIcon_01"); //gold
		}else if(type == 2){
			v = IconManager.Instance.LoadIcon("Icon_01", "awardIcon_02"); //exp
		}else if(type == 3){
			v = IconManager.Instance.LoadIcon("Icon_01", "awardIcon_03"); //活跃值
		}else if(type == 4){
			v = IconManager.Instance.LoadIcon("Icon_01", "awardIcon_04"); //知识点
		}else if(type == 5){
			v = IconManager.Instance.LoadIcon("Icon_01", spriteName); //技能道具
		}else if(type == 6){
			v = IconManager.Instance.LoadIcon("Icon_01", spriteName); //功能道具
		}else if(type == 7){
			v = IconManager.Instance.LoadIcon("Icon_01", spriteName); //碎片
		}else if(type == 8){
			v = IconManager.Instance.LoadIcon("Icon_01", spriteName); //建筑
		}else if(type == 9){
			v = IconManager.Instance.LoadIcon("Icon_01", spriteName); //装备
		}else if(type == 10){
			v = IconManager.Instance.LoadIcon("Icon_01", "awardIcon_99"); //积分
		}else if(type == 11){
			v = IconManager.Instance.LoadIcon("Icon_01", "awardIcon_99"); //称号
		}else if(type == 12){
			v = IconManager.Instance.LoadIcon("Icon_01", "awardIcon_12"); //钻石
		}else if(type == 13){
			v = IconManager.Instance.LoadIcon("Icon_01", "awardIcon_99"); //贡献度
		}else if(type == 14){
			v = IconManager.Instance.LoadIcon("Icon_01", "awardIcon_14"); //荣誉值
		}else if(type == 15){
			v = IconManager.Instance.LoadIcon("Icon_01", spriteName); //物件
		}else if(type == 16){
			v = IconManager.Instance.LoadIcon("Icon_01", "awardIcon_99"); //繁荣度
		}else if(type == 17){
			v = IconManager.Instance.LoadIcon("Icon_01", "awardIcon_17"); //"成就点"
		}else if(type == 18){
			v = IconManager.Instance.LoadIcon("Icon_01", "awardIcon_18"); //"体力值"
		}else{
			v = IconManager.Instance.LoadIcon("Icon_01", "awardIcon_99");
		}
		
		return v;
	}
	
	/// <summary>
	/// i must be below awardList's count.
	/// </summary>
	public void DebugAwardListInfo(int i) {
		print(awardList [i]);
	}
}
