/*
 * Fills one row of the spending leaderboard, which has no operation button. Init appends a ranked
 * player's data to the labels' prefab text. MyInit overwrites the labels for the local player's
 * own row.
 */
using UnityEngine;
using UnityEngine.UI;

public class Item_Pay : MonoBehaviour {
    public Text m_rank;
    public Image m_head;
    public Text m_name;
    public Text m_lv;
    public Text m_pay;

    private ulong uid;
    private string name;

    public void Init(ulong uid, int rank, int headIndex, string name, int level, int pay)
    {
        this.uid = uid;
        this.name = name;
        m_rank.text = rank.ToString();
        m_head.overrideSprite = IconManager.Instance.LoadIcon("Icon_01", HeadIconName.GetName(headIndex));
        m_name.text += name;
        m_lv.text += level.ToString();
        // The amount is appended with a diamond suffix, so a pay of 300 appends "300 钻".
        m_pay.text += pay + " 钻";
    }

    public void MyInit(int myRanking, int myPay)
    {
        // Rank 0 switches to the smaller no-ranking text. With no button on this row, a nonzero
        // rank changes only the font size and number.
        if (myRanking == 0)
        {
            m_rank.fontSize = 19;
            m_rank.text = "暂无排名";
        }
        else
        {
            m_rank.fontSize = 37;
            m_rank.text = myRanking.ToString();
        }

        m_head.overrideSprite = IconManager.Instance.LoadIcon("Icon_01",
            HeadIconName.GetName((int) DmRuntimeData.Instance.getActorBasicData().model));
        m_name.text = string.Format("姓名: <color=white>{0}</color>", DmRuntimeData.Instance.GetActorName());
        m_lv.text = string.Format("等级: <color=white>{0}</color>", DmRuntimeData.Instance.GetActorLevel());
        // The suffix stays outside the colour tag, so only the number is shown in white.
        m_pay.text = string.Format("金额: <color=white>{0}</color> 钻", myPay);
    }
}
