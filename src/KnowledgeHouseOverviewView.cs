/*
 * Summary panel that reads KnowledgeHouseManager state: totals are filled each time it is enabled,
 * while the remaining daily count is redrawn every frame, so a claim reply shows without an event.
 * The award button turns off once that count is below 1 and is not turned on again here.
 */
using UnityEngine;
using UnityEngine.UI;

public class KnowledgeHouseOverviewView : MonoBehaviour
{
    public Text totalTxt; //已获得学识总数
    public Text readTxt; //已读学识总数
    public Text dailyAwardTxt; //还可以领取几个学识
    public Button entenBtn;
    public Button awardBtn;

    // Use this for initialization
    private void Start()
    {
        if (KnowledgeHouseManager.Instance.dailyAwardData.RestCount < 1)
        {
            awardBtn.interactable = false;
        }
    }

    private void OnEnable()
    {
        totalTxt.text = "已获得学识总数：" + KnowledgeHouseManager.Instance.GetTotalCount();
        readTxt.text = "已读完学识总数：" + KnowledgeHouseManager.Instance.GetTotalReadOrUnReadCount(true);
    }

    /// <summary>
    /// Polls every frame because the count changes only when a server reply arrives.
    /// </summary>
    private void Update()
    {
        dailyAwardTxt.text = "你还可以领取" + KnowledgeHouseManager.Instance.dailyAwardData.RestCount + "个学识";
        if (KnowledgeHouseManager.Instance.dailyAwardData.RestCount < 1)
        {
            awardBtn.interactable = false;
        }
    }

    /// <summary>
    /// Passes ForwardShowView up the hierarchy, then advances the novice guide only when it is
    /// waiting at this button's step.
    /// </summary>
    public void ReadBtnClickHandler()
    {
        SendMessageUpwards("ForwardShowView");
        if (NoviceGuideManager.Instance.getCurrentPoint() == 4030)
        {
            NoviceGuideManager.Instance.guideByPoint(4040);
        }
    }

    /// <summary>
    /// Sends a claim only while RestCount is positive; the reply then updates the count this view
    /// polls.
    /// </summary>
    public void AwardBtnClickHandler()
    {
        if (KnowledgeHouseManager.Instance.dailyAwardData.RestCount <= 0)
        {
            MoveTextManager.Instance.Add2DTextDefault("您已领取今天奖励！", 1f);
        }
        else
        {
            KnowledgeHouseManager.Instance.SendGetDailyAward();
        }
    }
}
