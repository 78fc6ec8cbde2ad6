/*
 * Open-server activity panel: Init fills in the time range and rules text, spawns award items, and
 * shows either the take button or the txt_taked label. A take click sends the request and
 * registers TakeAwardComplete with AwardCompleteTrigger, which swaps the button for the label and
 * unregisters.
 */
using UnityEngine;
using UnityEngine.UI;
using torvatra;
using System;
using System.Collections.Generic;

public class OpenServer : MonoBehaviour {

    public Text txt_content;
    public Transform awardContainer;
    public Button btn_take;
    public Text txt_taked;
    private uint activityID;

    public void Init(uint activityID, DateTime beginTime, DateTime endTime, string content, List<ClientAwardInfo> awards, bool isCanTake, GameObject item_awardTemp)
    {
        this.activityID = activityID;
        txt_content.text = "活动时间：" + beginTime.ToString("yyyy.MM.dd") + " 到 " + endTime.ToString("yyyy.MM.dd") + "\n\n活动规则：" + content;
        foreach (var item in awards)
        {
            GameObject award = Instantiate(item_awardTemp);
            // Unlike the login-day slot, any amount above 0 shows its count label.
            if (item.param2 > 0)
            {
                award.transform.Find("Text").gameObject.SetActive(true);
                award.transform.Find("Text").GetComponent<Text>().text = item.param2.ToString();
            }
            award.transform.SetParent(awardContainer);
            award.transform.localScale = Vector3.one;
            award.transform.localPosition = Vector3.zero;
        }
        btn_take.gameObject.SetActive(isCanTake);
        // Exactly one of button and label is visible, chosen by isCanTake.
        txt_taked.gameObject.SetActive(!isCanTake);
        if (isCanTake)
            btn_take.onClick.AddListener(this.TakeAward);
    }


    private void TakeAward()
    {
        // Only the activity id is filled in; param1 is not set here.
        ReqTakeActivityAward msg = new ReqTakeActivityAward
        {
            id = activityID
        };
        NetEngine.Instance.SendMsg<ReqTakeActivityAward>((ushort)ClientCmd.CMD_REQ_TAKE_ACTIVITYAWARD, msg);

        AwardCompleteTrigger.AddEvent(activityID.ToString(), this.TakeAwardComplete);
    }

    private void TakeAwardComplete()
    {
        btn_take.gameObject.SetActive(false);
        txt_taked.gameObject.SetActive(true);
        AwardCompleteTrigger.RemoveEvent(activityID.ToString());
    }
}
