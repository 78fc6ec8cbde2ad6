/*
 * Fills one row of the 学识 leaderboard, with the same flow as the other rank rows. Init appends
 * another player's values to the labels' prefab text and wires the button to open the detail
 * panel, unless the row is the local actor's, in which case the button is hidden. MyInit rebuilds
 * all labels for the player's own summary row from DmRuntimeData.
 */
using UnityEngine;
using UnityEngine.UI;

public class Item_Learning : MonoBehaviour {
    public Text m_rank;
    public Image m_head;
    public Text m_name;
    public Text m_lv;
    public Text m_learning;
    public Button m_operation;

    private ulong uid;
    private string name;

    public void Init(ulong uid, int rank, int headIndex, string name, int level, int learning)
    {
        this.uid = uid;
        this.name = name;
        m_rank.text = rank.ToString();
        m_head.overrideSprite = IconManager.Instance.LoadIcon("Icon_01", HeadIconName.GetName(headIndex));
        m_name.text += name;
        m_lv.text += level.ToString();
        m_learning.text += learning.ToString();

        // Only rows for other players get a click handler; the local actor's row loses its button.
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
        // The panel is attached four parents above this row, so the row must stay at the same
        // depth in the list hierarchy for the panel to land in the intended container.
        go.transform.SetParent(transform.parent.parent.parent.parent);
        go.transform.localScale = Vector3.one;
        go.transform.localPosition = Vector3.zero;
        // The uid and name passed here are the ones Init captured.
        go.GetComponent<ItsInfo>().Init(uid, name);
    }

    //我的排名初始化
    public void MyInit(int myRanking, int myLearning)
    {
        // A rank of 0 gives font 19 and the no-ranking text with the button untouched. A nonzero
        // rank gives font 37 and hides the button.
        if (myRanking == 0)
        {
            m_rank.fontSize = 19;
            m_rank.text = "暂无排名";
        }
        else
        {
            m_rank.fontSize = 37;
            m_rank.text = myRanking.ToString();
            m_operation.gameObject.SetActive(false);
        }

        // The own row takes its head icon from the actor's model index instead of a headIndex
        // argument.
        m_head.overrideSprite = IconManager.Instance.LoadIcon("Icon_01", HeadIconName.GetName((int)DmRuntimeData.Instance.getActorBasicData().model));
        m_name.text = string.Format("姓名: <color=white>{0}</color>", DmRuntimeData.Instance.GetActorName());
        m_lv.text = string.Format("等级: <color=white>{0}</color>", DmRuntimeData.Instance.GetActorLevel());
        m_learning.text = string.Format("学识: <color=white>{0}</color>", myLearning);
    }
}
