/*
 * Draws the ranking panel from RankManager's events. Awake subscribes to the refresh and clear
 * events, loads the row and paging-button templates, and selects the experience ranking. The
 * selection and paging handlers call into RankManager, which answers by raising those events. On
 * each refresh the list area is emptied and rebuilt: a previous-page button if allowed, one row
 * per record from the matching template, then a next-page button. The fixed row showing the
 * player's own figures for that kind is also updated.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class RankUI : MonoBehaviour
{
    /// <summary>
    /// Parent of all rows and paging buttons; Clear destroys every child under it.
    /// </summary>
    [SerializeField]
    private Transform m_Container;

    /// <summary>
    /// Fixed rows that show the player's own rank and figures; there is one for each kind except
    /// the union ranking.
    /// </summary>
    [SerializeField]
    private Item_Exp myInfo_Exp;

    [SerializeField]
    private Item_Learning myInfo_Learning;

    [SerializeField]
    private Item_Boom myInfo_Boom;

    [SerializeField]
    private Item_Torvatra myInfo_Torvatra;

    [SerializeField]
    private Item_Pay myInfo_Pay;

    /// <summary>
    /// Templates loaded in LoadTemplate and cloned for each button or row; they stay null until
    /// Awake has run.
    /// </summary>
    private GameObject Item_previous;

    private GameObject Item_next;

    private GameObject Item_Exp;

    private GameObject Item_Learning;

    private GameObject Item_Torvatra;

    private GameObject Item_Union;

    private GameObject Item_Boom;

    private GameObject Item_Pay;

    /// <summary>
    /// Listeners and templates are set up before ChooseExp, because drawing a refresh clones the
    /// templates.
    /// </summary>
    private void Awake()
    {
        RankManager.Instance.AddListener((int)MAIN_UI_TYPE.MAIN_UINFO_REFRESH_RANK_INFO, this, ShowRankInfo);
        RankManager.Instance.AddListener((int)MAIN_UI_TYPE.MAIN_UINFO_CLEAR_CONTENT, this, Clear);

        LoadTemplate();

        ChooseExp(true);
    }

    /// <summary>
    /// Detaches with the same arguments used in Awake, so the singleton no longer calls into this
    /// destroyed panel.
    /// </summary>
    private void OnDestroy()
    {
        RankManager.Instance.DetachListener((int)MAIN_UI_TYPE.MAIN_UINFO_REFRESH_RANK_INFO, this, ShowRankInfo);
        RankManager.Instance.DetachListener((int)MAIN_UI_TYPE.MAIN_UINFO_CLEAR_CONTENT, this, Clear);
    }

    /// <summary>
    /// 等级榜
    /// </summary>
    public void ChooseExp(bool isOn)
    {

        // Only a true value switches kind; a call with false does nothing. The other Choose
        // handlers follow the same rule.
        if (!isOn)
        {
            return;
        }

        RankManager.Instance.ReqChangeType(RankType.Exp);
    }

    /// <summary>
    /// 学联
    /// </summary>
    public void ChooseStudentUnion(bool isOn)
    {

        if (!isOn)
        {
            return;
        }

        RankManager.Instance.ReqChangeType(RankType.StudentUnion);
    }

    /// <summary>
    /// 学习值
    /// </summary>
    public void ChooseLearning(bool isOn)
    {

        if (!isOn)
        {
            return;
        }

        RankManager.Instance.ReqChangeType(RankType.Learning);
    }

    /// <summary>
    /// 爆破点
    /// </summary>
    public void ChooseBoom(bool isOn)
    {

        if (!isOn)
        {
            return;
        }

        RankManager.Instance.ReqChangeType(RankType.Boom);
    }

    /// <summary>
    /// 高分榜
    /// </summary>
    public void ChooseTorvatra(bool isOn)
    {

        if (!isOn)
        {
            return;
        }

        RankManager.Instance.ReqChangeType(RankType.Torvatra);
    }

    /// <summary>
    /// 充值榜
    /// </summary>
    public void ChoosePay(bool isOn)
    {

        if (!isOn)
        {
            return;
        }

        RankManager.Instance.ReqChangeType(RankType.Pay);
    }

    //翻页
    public void TurnPage(bool isNextPage)
    {
        // Called from the listeners added to the paging buttons; true moves forward one page and
        // false moves back one.
        RankManager.Instance.PreviousOrNext(isNextPage);
        AudioManager.Instance.playMusicByID(52);
    }

    /// <summary>
    /// Pops this panel off the UI stack and turns movement and camera control back on.
    /// </summary>
    public void ClosePanel()
    {
        AudioManager.Instance.playMusicByID(34);
        UIManager.Instance.pop();
        MoveJoystickController.Instance.EnableMoveJoystick(true);
        MoveJoystickController.Instance.EnableCameraController(true);
    }

    public void BecomeStrong()
    {
        UIManager.Instance.push("helpUI", "Prefabs/ModulePrefabs/Help/helpUI", null);
    }

    /// <summary>
    /// Also serves as the clear-event handler, so it takes an event it does not use. Destroy takes
    /// effect at the end of the frame, so the loop can safely walk the container's children while
    /// marking them, and the old objects remain until then.
    /// </summary>
    private void Clear(ValnoZa.IEvent evt)
    {
        foreach (Transform item in m_Container)
        {
            Destroy(item.gameObject);
        }
    }

    /// <summary>
    /// Each template is only cloned with Instantiate in this class and is never placed in the scene
    /// itself.
    /// </summary>
    private void LoadTemplate()
    {
        Item_previous = AssetLoader.Instance.purePrefab("Prefabs/ModulePrefabs/RankModule/Item_previous");
        Item_next = AssetLoader.Instance.purePrefab("Prefabs/ModulePrefabs/RankModule/Item_next");

        Item_Exp = AssetLoader.Instance.purePrefab("Prefabs/ModulePrefabs/RankModule/Item_Exp");
        Item_Learning = AssetLoader.Instance.purePrefab("Prefabs/ModulePrefabs/RankModule/Item_Learning");
        Item_Torvatra = AssetLoader.Instance.purePrefab("Prefabs/ModulePrefabs/RankModule/Item_Torvatra");
        Item_Union = AssetLoader.Instance.purePrefab("Prefabs/ModulePrefabs/RankModule/Item_Union");
        Item_Boom = AssetLoader.Instance.purePrefab("Prefabs/ModulePrefabs/RankModule/Item_Boom");
        Item_Pay = AssetLoader.Instance.purePrefab("Prefabs/ModulePrefabs/RankModule/Item_Pay");
    }

    /// <summary>
    /// 显示排行列表
    /// </summary>
    private void ShowRankInfo(ValnoZa.IEvent evt)
    {
        // Old rows are removed first, so each refresh starts from an empty list.
        Clear(null);
        // The kind in intData decides which payload class the data is cast to; a value that
        // matches no branch leaves the list empty.
        int type = evt.GetInt();
        if (type == RankType.Exp)
        {
            ExpEventDate data = (ExpEventDate)evt.GetData();
            // Each child is added after the ones before it, so the previous button comes first,
            // then the rows, then the next button.
            if (data.IsPresioue)
            {
                CreatPresioueButton();
            }

            foreach (torvatra.ExpRankRecord item in data.listData)
            {
                GameObject itemNode = Instantiate(Item_Exp);
                itemNode.GetComponent<Item_Exp>().Init(item.uidActor, item.Rank, item.HeadIcon, item.ActorName, item.Level, item.Exp);
                itemNode.transform.SetParent(m_Container);
                // SetParent keeps the world transform by default, so scale and anchored position
                // are reset afterwards to fit the container.
                itemNode.transform.localScale = Vector3.one;
                itemNode.GetComponent<RectTransform>().anchoredPosition = Vector2.zero;
            }

            if (data.IsNext)
            {
                CreateNextButton();
            }

            // The own-rank row shows figures from the latest cached reply of this kind, which is
            // not necessarily the page on screen.
            myInfo_Exp.MyInit(data.MyRanking, data.MyExp);
        }
        else if (type == RankType.Learning)
        {
            LearningEventDate data = (LearningEventDate)evt.GetData();
            if (data.IsPresioue)
            {
                CreatPresioueButton();
            }

            foreach (torvatra.LearningRankRecord item in data.listData)
            {
                GameObject itemNode = Instantiate(Item_Learning);
                itemNode.GetComponent<Item_Learning>().Init(item.uidActor, item.Rank, item.HeadIcon, item.ActorName, item.Level, item.LearningNum);
                itemNode.transform.SetParent(m_Container);
                itemNode.transform.localScale = Vector3.one;
                itemNode.GetComponent<RectTransform>().anchoredPosition = Vector2.zero;
            }

            if (data.IsNext)
            {
                CreateNextButton();
            }

            myInfo_Learning.MyInit(data.MyRanking, data.MyLearning);
        }
        else if (type == RankType.Torvatra)
        {
            TorvatraEventDate data = (TorvatraEventDate)evt.GetData();
            if (data.IsPresioue)
            {
                CreatPresioueButton();
            }

            foreach (torvatra.TorvatraRankRecord item in data.listData)
            {
                GameObject itemNode = Instantiate(Item_Torvatra);
                itemNode.GetComponent<Item_Torvatra>().Init(item.uidActor, item.Rank, item.HeadIcon, item.ActorName, item.Level, item.Score, item.WinRate);
                itemNode.transform.SetParent(m_Container);
                itemNode.transform.localScale = Vector3.one;
                itemNode.GetComponent<RectTransform>().anchoredPosition = Vector2.zero;
            }

            if (data.IsNext)
            {
                CreateNextButton();
            }

            myInfo_Torvatra.MyInit(data.MyRanking, data.MyScore, data.MyWinRate);
        }
        else if (type == RankType.StudentUnion)
        {
            StudentUnionEventData data = (StudentUnionEventData)evt.GetData();
            if (data.IsPresioue)
            {
                CreatPresioueButton();
            }

            foreach (torvatra.StudentUnionRankingInfo item in data.listData)
            {
                GameObject itemNode = Instantiate(Item_Union);
                // Union rows take the whole record, and this kind has no own-rank row to update.
                itemNode.GetComponent<Item_Union>().Init(item);
                itemNode.transform.SetParent(m_Container);
                itemNode.transform.localScale = Vector3.one;
                itemNode.GetComponent<RectTransform>().anchoredPosition = Vector2.zero;
            }

            if (data.IsNext)
            {
                CreateNextButton();
            }
        }
        else if (type == RankType.Boom)
        {
            BoomEventDate data = (BoomEventDate)evt.GetData();
            if (data.IsPresioue)
            {
                CreatPresioueButton();
            }

            foreach (torvatra.BoomRankRecord item in data.listData)
            {
                GameObject itemNode = Instantiate(Item_Boom);
                itemNode.GetComponent<Item_Boom>().Init(item.uidActor, item.Rank, item.HeadIcon, item.ActorName, item.Level, item.BoomNum);
                itemNode.transform.SetParent(m_Container);
                itemNode.transform.localScale = Vector3.one;
                itemNode.GetComponent<RectTransform>().anchoredPosition = Vector2.zero;
            }

            if (data.IsNext)
            {
                CreateNextButton();
            }

            myInfo_Boom.MyInit(data.MyRanking, data.MyBoom);
        }
        else if (type == RankType.Pay)
        {
            PayEventDate data = (PayEventDate)evt.GetData();
            if (data.IsPresioue)
            {
                CreatPresioueButton();
            }

            foreach (torvatra.PayRankRecord item in data.listData)
            {
                GameObject itemNode = Instantiate(Item_Pay);
                itemNode.GetComponent<Item_Pay>().Init(item.uidActor, item.Rank, item.HeadIcon, item.ActorName, item.Level, item.PayNum);
                itemNode.transform.SetParent(m_Container);
                itemNode.transform.localScale = Vector3.one;
                itemNode.GetComponent<RectTransform>().anchoredPosition = Vector2.zero;
            }

            if (data.IsNext)
            {
                CreateNextButton();
            }

            myInfo_Pay.MyInit(data.MyRanking, data.MyPay);
        }


    }

    /// <summary>
    /// Clones the previous-page template and wires its child Button to go back one page. Each clone
    /// gets its own listener and is destroyed along with the rows on the next Clear.
    /// </summary>
    private void CreatPresioueButton()
    {
        GameObject button = Instantiate(Item_previous);
        button.GetComponentInChildren<Button>().onClick.AddListener(() => { TurnPage(false); });
        button.transform.SetParent(m_Container);
        button.transform.localScale = Vector3.one;
        button.GetComponent<RectTransform>().anchoredPosition = Vector2.zero;
    }

    /// <summary>
    /// Works like CreatPresioueButton, but moves forward one page.
    /// </summary>
    private void CreateNextButton()
    {
        GameObject button = Instantiate(Item_next);
        button.GetComponentInChildren<Button>().onClick.AddListener(() => { TurnPage(true); });
        button.transform.SetParent(m_Container);
        button.transform.localScale = Vector3.one;
        button.GetComponent<RectTransform>().anchoredPosition = Vector2.zero;
    }
}
