/*
 * Fills one leaderboard row that ranks players by the 繁荣 value and lets the player visit that
 * row's home land. Init fills another player's row by appending values to the labels' prefab text
 * and wiring the button to GotoThisUidHomeLand. MyInit overwrites every label for the local
 * player's own row from DmRuntimeData. The uid that Init stores is what GotoThisUidHomeLand passes
 * to NewHomeLandManager before the game state changes.
 */
using UnityEngine;
using UnityEngine.UI;

public class Item_Boom : MonoBehaviour {
    public Text m_rank;
    public Image m_head;
    public Text m_name;
    public Text m_lv;
    public Text m_boom;
    public Button m_operation;

    /// <summary>
    /// The player id that Init captures. It is compared with the local actor's uid to decide which
    /// home land to open.
    /// </summary>
    private ulong uid;
    private string name;

    //我的排名初始化
    public void MyInit(int myRanking, int myBoom)
    {
        // A rank of 0 means the player has no place on the board, so the label gets a smaller font
        // and the fixed no-ranking text, and the operation button keeps its prefab state. Any
        // other rank uses the large font and hides the button.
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

        // Every label here is assigned outright, so the prefab's placeholder text is replaced, not
        // extended. The head icon index comes from the actor's model.
        m_head.overrideSprite = IconManager.Instance.LoadIcon("Icon_01",
            HeadIconName.GetName((int) DmRuntimeData.Instance.getActorBasicData().model));
        m_name.text = string.Format("姓名: <color=white>{0}</color>", DmRuntimeData.Instance.GetActorName());
        m_lv.text = string.Format("等级: <color=white>{0}</color>", DmRuntimeData.Instance.GetActorLevel());
        m_boom.text = string.Format("繁荣: <color=white>{0}</color>", myBoom);
    }

    public void Init(ulong uid, int rank, int headIndex, string name, int level, int boom)
    {
        this.uid = uid;
        this.name = name;
        m_rank.text = rank.ToString();
        m_head.overrideSprite = IconManager.Instance.LoadIcon("Icon_01", HeadIconName.GetName(headIndex));
        // These labels are appended to, so they need the prefab's label text as a prefix and
        // expect Init to run once on a fresh instance.
        m_name.text += name;
        m_lv.text += level.ToString();
        m_boom.text += boom.ToString();

        m_operation.onClick.AddListener(delegate
        {
            GotoThisUidHomeLand();
        });
    }

    public void GotoThisUidHomeLand()
    {
        // The gate checks the actor's basic level: below 5, the player sees a floating message and
        // nothing else happens.
        if (DmRuntimeData.Instance.getActorBasicData().level < 5)
        {
            MoveTextManager.Instance.Add2DTextDefault("家园5级才开放！", 1.0f);
            return;
        }

        // The local actor's own row stores 0 and any other row stores its uid. The value is set
        // before the panel is popped and the state changes.
        if (uid == DmRuntimeData.Instance.GetActorUID())
        {
            NewHomeLandManager.Instance.OtherPlayerUID = 0;
        }
        else
        {
            NewHomeLandManager.Instance.OtherPlayerUID = uid;
        }

        UIManager.Instance.pop();
        GameStateManager.Instance.GotoState(torvatra.GAME_STATE_TYPE.GameState_HomeLand, null);
    }
}
