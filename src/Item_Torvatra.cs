/*
 * Fills one row of the Torvatra ranking, which shows score and win rate, and opens a detail panel
 * for other players. Init appends values to the labels' prefab text and wires the button only when
 * the uid differs from the local actor's. MyInit overwrites all labels for the player's own
 * summary row. Both paths divide the win rate by 100 before adding a percent sign.
 */
using UnityEngine;
using UnityEngine.UI;

public class Item_Torvatra : MonoBehaviour {
    public Text m_rank;
    public Image m_head;
    public Text m_name;
    public Text m_lv;
    public Text m_score;
    public Text m_winRate;
    public Button m_operation;

    private ulong uid;
    private string name;

    //我的排名初始化
    public void MyInit(int myRanking, int myScore, int myWinRate)
    {
        // Rank 0 gives font 19 and the no-ranking text. Otherwise the font is 29, which is smaller
        // than on the other rank rows, and the button is hidden.
        if (myRanking == 0)
        {
            m_rank.fontSize = 19;
            m_rank.text = "暂无排名";
        }
        else
        {
            m_rank.fontSize = 29;
            m_rank.text = myRanking.ToString();
            m_operation.gameObject.SetActive(false);
        }

        m_head.overrideSprite = IconManager.Instance.LoadIcon("Icon_01",
            HeadIconName.GetName((int) DmRuntimeData.Instance.getActorBasicData().model));
        m_name.text = string.Format("姓名: <color=white>{0}</color>", DmRuntimeData.Instance.GetActorName());
        m_lv.text = string.Format("等级: <color=white>{0}</color>", DmRuntimeData.Instance.GetActorLevel());
        m_score.text = string.Format("积分: <color=white>{0}</color>", myScore);
        // myWinRate/100 is integer division, so 6543 shows as 65% and any value below 100 shows as
        // 0%.
        m_winRate.text = string.Format("胜率: <color=white>{0}</color>", myWinRate/100 + "%");
    }

    public void Init(ulong uid, int rank, int headIndex, string name, int level, long score, int winRate)
    {
        this.uid = uid;
        this.name = name;
        m_rank.text = rank.ToString();
        m_head.overrideSprite = IconManager.Instance.LoadIcon("Icon_01", HeadIconName.GetName(headIndex));
        m_name.text += name;
        m_lv.text += level.ToString();
        // The score is a long here, while the other values are ints.
        m_score.text += score.ToString();
        // The division works the same way as in MyInit: 9950 appends "99%".
        m_winRate.text += (winRate/100) + "%";

        // The local actor's own row hides the button, so only other players' rows can open the
        // detail panel.
        if (uid != DmRuntimeData.Instance.GetActorUID())
        {
            m_operation.onClick.AddListener(delegate
            {
                ShowItInfo();
            });
        }
        else
        {
            m_operation.gameObject.SetActive(false);
        }
    }

    private void ShowItInfo()
    {
        var its = AssetLoader.Instance.purePrefab("Prefabs/ModulePrefabs/RankModule/panel_itsInfo");
        var go = Instantiate(its);
        // The row's parent chain must be at least four levels deep, and the panel is attached at
        // the fourth level up.
        go.transform.SetParent(transform.parent.parent.parent.parent);
        go.transform.localScale = Vector3.one;
        go.transform.localPosition = Vector3.zero;
        go.GetComponent<ItsInfo>().Init(uid, name);
    }
}
