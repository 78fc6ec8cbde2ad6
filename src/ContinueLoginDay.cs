/*
 * One day slot of the login-streak activity: Init writes the claim date into the title, spawns an
 * award item per reward, and sets the button from how NumOfWeek compares with the current day. A
 * click on a claimable button requests this day's award and registers TakeAwardComplete with
 * AwardCompleteTrigger under the activity id.
 */
using torvatra;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class ContinueLoginDay : MonoBehaviour
{
    public Text txt_top;   //标题（日期）
    public Transform awardContainer;
    public Button btn_take;
    public Text txt_taked;

    public int NumOfWeek;
    private uint activityID;

    public void Init(DateTime topTime, List<ClientAwardInfo> awards, bool isNowCanTake, int indexOfSeven, uint activityID, GameObject item_awardTemp)
    {
        this.activityID = activityID;
        // The date is appended to the label's existing text, so each Init call adds another
        // suffix.
        txt_top.text += string.Format("（{0}可领取）", topTime.ToString("yyyy年MM月dd日"));
        foreach (var item in awards)
        {
            GameObject award = Instantiate(item_awardTemp);
            // The count label shows only for amounts above 1.
            if (item.param2 > 1)
            {
                award.transform.Find("Text").gameObject.SetActive(true);
                award.transform.Find("Text").GetComponent<Text>().text = item.param2.ToString();
            }
            award.transform.SetParent(awardContainer);
            award.transform.localScale = Vector3.one;
            award.transform.localPosition = Vector3.zero;
        }

        // indexOfSeven is 0-based and NumOfWeek 1-based: with indexOfSeven 2, slots 1 and 2 get a
        // disabled button, slots 4 and up show txt_taked, and slot 3 follows isNowCanTake.
        if (NumOfWeek < indexOfSeven + 1)
        {
            btn_take.gameObject.SetActive(true);
            txt_taked.gameObject.SetActive(false);
            btn_take.interactable = false;
        }
        else if (NumOfWeek > indexOfSeven + 1)
        {
            btn_take.gameObject.SetActive(false);
            txt_taked.gameObject.SetActive(true);
        }
        else
        {
            btn_take.gameObject.SetActive(true);
            txt_taked.gameObject.SetActive(false);
            btn_take.interactable = isNowCanTake;
            if (isNowCanTake)
                btn_take.onClick.AddListener(this.TakeAward);
        }
    }


    private void TakeAward()
    {
        ReqTakeActivityAward msg = new ReqTakeActivityAward
        {
            id = activityID,
            param1 = (uint)NumOfWeek - 1,
        };
        NetEngine.Instance.SendMsg<ReqTakeActivityAward>((ushort)ClientCmd.CMD_REQ_TAKE_ACTIVITYAWARD, msg);

        // Every day slot of one activity uses the same tag, so while one registration is pending,
        // AddEvent ignores the others.
        AwardCompleteTrigger.AddEvent(activityID.ToString(), this.TakeAwardComplete);
    }

    private void TakeAwardComplete()
    {
        btn_take.interactable = false;
        AwardCompleteTrigger.RemoveEvent(activityID.ToString());
    }
}
