/*
 * Shows pages of the weekly union ranking and a detail panel for one union. Awake subscribes to
 * the ranking response and to the detail event and loads the prefabs, then OnEnable asks the
 * manager for the default page. Each response clears the container and rebuilds it as an optional
 * previous button, one row per union and an optional next button. The page buttons only send
 * page-turn requests, and their replies come back the same way.
 */
using UnityEngine;
using UnityEngine.UI;
using ValnoZa;
using torvatra;

public class SU_RankOfWeek : MonoBehaviour
{
    public Transform m_container;
    //显示具体工会信息的面板
    public GameObject panelDetail;
    public Text txt_name;
    public Text txt_chairman;
    public Text txt_rank;
    public Text txt_level;
    public Text txt_honor;
    public Image ima_icon;
    public Text txt_notice;

    GameObject item_previousTemp;
    GameObject item_nextTemp;
    GameObject item_rankOfWeekTemp;
    void Awake()
    {
        StudentUnionManager.Instance.AddListener(ProcessID._CMD_RES_RANK_LIST_OF_WEEK, this, ShowRankOfWeek);
        // This is a plain C# event, so it is removed again in OnDestroy; without that, a destroyed
        // panel would stay subscribed.
        TorvatraCustomEvent.ShowMsgBoxRankOfWeekEvent += ShowMessageBox;
        LoadTemplate();
    }

    void OnDestroy()
    {
        StudentUnionManager.Instance.DetachListener(ProcessID._CMD_RES_RANK_LIST_OF_WEEK, this, ShowRankOfWeek);
        TorvatraCustomEvent.ShowMsgBoxRankOfWeekEvent -= ShowMessageBox;
    }
    void OnEnable()
    {
        StudentUnionManager.Instance.ReqDefaultRankOfWeek();
    }


    /// <summary>
    /// 显示工会周排行
    /// </summary>
    /// <param name="evt"></param>
    void ShowRankOfWeek(IEvent evt)
    {

        // The old entries, including the previous page buttons, are removed before the new page is
        // built. Destroy takes effect at the end of the frame.
        foreach (Transform child in m_container)
        {
            Destroy(child.gameObject);
        }

        StudentUnionEventData data = (StudentUnionEventData)evt.GetData();

        //首页不会有前一项
        if (data.IsPresioue)
        {
            CreatPresioueButton();
        }

        foreach (StudentUnionRankingInfo info in data.listData)
        {
            GameObject go = GameObject.Instantiate<GameObject>(item_rankOfWeekTemp);
            Item_SU_rankOfWeek script = go.GetComponent<Item_SU_rankOfWeek>();
            script.Init(info);
            go.transform.SetParent(m_container);
            go.transform.localScale = Vector3.one;
            go.GetComponent<RectTransform>().anchoredPosition = Vector2.zero;
        }
        //如果需要下一页，显示下一页
        if (data.IsNext)
        {
            CreateNextButton();
        }
    }

    /// <summary>
    /// 上一页按钮
    /// </summary>
    void CreatPresioueButton()
    {
        GameObject go = GameObject.Instantiate<GameObject>(item_previousTemp);
        // false asks for the previous page; CreateNextButton passes true for the next one.
        go.GetComponentInChildren<Button>().onClick.AddListener(() =>
        {
            StudentUnionManager.Instance.ReqPageTurnRankOfWeek(false);
        }
        );
        go.transform.SetParent(m_container);
        go.transform.localScale = Vector3.one;
        go.GetComponent<RectTransform>().anchoredPosition = Vector2.zero;
    }

    /// <summary>
    /// 下一页按钮
    /// </summary>
    void CreateNextButton()
    {
        GameObject go = GameObject.Instantiate<GameObject>(item_nextTemp);
        go.GetComponentInChildren<Button>().onClick.AddListener(() =>
        {
            StudentUnionManager.Instance.ReqPageTurnRankOfWeek(true);
        }
        );
        go.transform.SetParent(m_container);
        go.transform.localScale = Vector3.one;
        go.GetComponent<RectTransform>().anchoredPosition = Vector2.zero;
    }
    void LoadTemplate()
    {
        item_previousTemp = AssetLoader.Instance.purePrefab("Prefabs/ModulePrefabs/StudentUnionModule/previous_item");
        item_nextTemp = AssetLoader.Instance.purePrefab("Prefabs/ModulePrefabs/StudentUnionModule/next_item");
        item_rankOfWeekTemp = AssetLoader.Instance.purePrefab("Prefabs/ModulePrefabs/StudentUnionModule/item_rankOfWeek");
    }


    void ShowMessageBox(StudentUnionRankingInfo info)
    {
        // While the detail panel is open, further requests are ignored, so it keeps showing the
        // first union until the panel is hidden elsewhere.
        if (panelDetail.activeInHierarchy) return;
        panelDetail.SetActive(true);

        //赋值
        txt_name.text = info.unionName;
        txt_chairman.text = info.chairman;
        txt_rank.text = info.rank.ToString();
        txt_level.text = info.level.ToString();
        txt_honor.text = info.honorTotal.ToString();
        // The emblem is looked up by ID and set as overrideSprite, leaving the Image's own sprite
        // unchanged.
        ima_icon.overrideSprite = ModuleIconManager.GetUnionIconById(info.emblemID);
        txt_notice.text = info.notice;
    }
}
