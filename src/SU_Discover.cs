/*
 * Two list item views for the guild screens. Item_SU_rankOfWeek shows one guild in the weekly
 * ranking and raises an event with its info when tapped. Item_SU_task shows a guild task and its
 * honor reward. It counts the task's cooling time down once per second and locks the item when the
 * count runs out. It raises a detail event that passes the item itself when its toggle turns on.
 */
using torvatra;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Item_SU_rankOfWeek : MonoBehaviour
{
    public Text txt_rank;
    public Image icon;
    public Text txt_name;
    public Text txt_level;
    public Text txt_num;
    public Text txt_honor;

    private StudentUnionRankingInfo myInfo;

    public void Init(StudentUnionRankingInfo info)
    {
        myInfo = info;
        txt_rank.text = info.rank.ToString();
        icon.overrideSprite = ModuleIconManager.GetUnionIconById(info.emblemID);
        txt_name.text = info.unionName;
        txt_level.text = info.level.ToString();
        // Capacity is looked up in the level table by the guild's level, so 12 members in a guild
        // whose table entry has countCeiling 30 shows "12 / 30".
        txt_num.text = info.memberNum + " / " + UnionDataHandler.UnionLevelDataList[info.level].countCeiling;
        txt_honor.text = info.honorTotal.ToString();
    }

    public void LookTheDetail()
    {
        TorvatraCustomEvent.ExcuteRankOfWeekEvent(myInfo);
    }
}

public class Item_SU_task : MonoBehaviour
{
    public Text txt_name;
    public Text txt_honor;
    public GameObject mask;

    [HideInInspector]
    public UnionTaskInfo myInfo;

    public void Init(UnionTaskInfo info)
    {
        myInfo = info;
        txt_name.text = info.TaskName;
        // Only the first honor award is shown; other award types and any later honor entries are
        // ignored.
        foreach (var award in info.awardList)
        {
            if (award.type == ClientAwardInfo.enAwardType.enAwardType_Honor)
            {
                txt_honor.text += award.param1.ToString();
                break;
            }
        }

        // A task with no cooling time left is locked at once: the toggle is disabled and the mask
        // covers it.
        if (info.coolingTime <= 0)
        {
            gameObject.GetComponent<Toggle>().interactable = false;
            mask.SetActive(true);
        }
        
        StartCoroutine(StartTimeCD());
    }

    public void ChooseMeClick(bool isOn)
    {
        // Toggles also fire when switched off; only the on transition should open the task detail.
        if (!isOn)
        {
            return;
        }

        TorvatraCustomEvent.ExcuteTaskDetailEvent(this);
    }

    public void SetMeDisable()
    {
        gameObject.GetComponent<Toggle>().interactable = false;
        mask.SetActive(true);
    }

    /// <summary>
    /// Each run waits one second, takes one from myInfo.coolingTime, then either locks the item or
    /// starts a fresh run. A coolingTime of 3 locks the item after about three seconds.
    /// </summary>
    IEnumerator StartTimeCD()
    {
        yield return new WaitForSeconds(1.0f);
        myInfo.coolingTime -= 1;
        if (myInfo.coolingTime <= 0)
        {
            gameObject.GetComponent<Toggle>().interactable = false;
            mask.SetActive(true);
        }
        else
        {
            StartCoroutine(StartTimeCD());
        }
    }
}
