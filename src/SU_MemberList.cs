/*
 * Shows one page of the union member list, lets a chairman or vice chairman select members, and
 * sends promote, demote, remove or hand-over requests for that selection. Awake subscribes to the
 * member-list response and loads the row prefabs. OnEnable then sets which action controls the
 * player's duty allows and asks the manager for the first page. Each response rebuilds the
 * container as an optional previous button, one row per member and an optional next button, and
 * refills memberItemList with the rows that can be selected. The action methods read the toggles
 * in that list, so they only see the page currently shown.
 */
using ValnoZa;
using System.Collections.Generic;
using UnityEngine;
using torvatra;
using UnityEngine.UI;

public class SU_MemberList : MonoBehaviour
{
    /// <summary>
    /// Parent for every row and page button. It is emptied on each response, so nothing else should
    /// be kept under it.
    /// </summary>
    public Transform m_contaner;
    public GameObject btn_upViceChairman;
    public GameObject btn_downMember;
    public GameObject btn_outMember;
    public GameObject btn_changeChairman;
    public GameObject toggleAll;

    GameObject item_previous;
    GameObject item_next;
    GameObject item_member;

    /// <summary>
    /// Rows whose selection toggle may be used. The player's own row is never added, so no bulk
    /// action can target the player. Rebuilt on every response.
    /// </summary>
    private List<Item_SU_member> memberItemList = new List<Item_SU_member>();

    /// <summary>
    /// Captured once in Awake. InitUI and every request read the duty and union ID from this
    /// reference.
    /// </summary>
    DmActorUnionData myUnionData;
    void Awake()
    {
        // Registered in Awake so the listener exists before OnEnable sends the first request,
        // since Unity runs Awake before the first OnEnable.
        StudentUnionManager.Instance.AddListener(ProcessID._CMD_RES_ONLINE_MEMBER_LIST, this, ShowRankInfo);
        LoadTemplate();
        myUnionData = StudentUnionManager.Instance.MyUnionData;
    }

    void OnDestroy()
    {
        StudentUnionManager.Instance.DetachListener(ProcessID._CMD_RES_ONLINE_MEMBER_LIST, this, ShowRankInfo);
    }

    void OnEnable()
    {
        // Runs before the request so toggleAll already has its final visibility when ShowRankInfo
        // copies it onto each row toggle.
        InitUI();
        StudentUnionManager.Instance.ReqMemberFirstList();
    }

    //根据职位显示部分按钮
    void InitUI()
    {
        // The chairman gets all controls, a vice chairman only removal and select-all, and anyone
        // else none. Hiding toggleAll also hides every row toggle, which leaves nothing selectable
        // for the action methods.
        if (myUnionData.unionDuty == torvatra.enUnionDuty.enUnionDuty_Chairman)
        {
            btn_upViceChairman.SetActive(true);
            btn_downMember.SetActive(true);
            btn_outMember.SetActive(true);
            btn_changeChairman.SetActive(true);
            toggleAll.SetActive(true);
        }
        else if (myUnionData.unionDuty == torvatra.enUnionDuty.enUnionDuty_ViceChairman)
        {
            btn_upViceChairman.SetActive(false);
            btn_downMember.SetActive(false);
            btn_outMember.SetActive(true);
            btn_changeChairman.SetActive(false);
            toggleAll.SetActive(true);
        }
        else
        {
            btn_upViceChairman.SetActive(false);
            btn_downMember.SetActive(false);
            btn_outMember.SetActive(false);
            btn_changeChairman.SetActive(false);
            toggleAll.SetActive(false);
        }
    }
    /// <summary>
    /// 显示工会成员信息
    /// </summary>
    /// <param name="evt"></param>
    void ShowRankInfo(IEvent evt)
    {
        // Destroy removes the old children only at the end of the frame, so they sit beside the
        // new ones briefly. memberItemList is cleared at once so stale rows are not acted on.
        Clear(null);
        memberItemList.Clear();
        SU_MemberEventData data = (SU_MemberEventData)evt.GetData();
        //首页不会有前一项
        if (data.IsPresioue)
        {
            CreatPresioueButton();
        }

        foreach (UnionMemberRankingInfo info in data.listData)
        {
            //添加
            StudentUnionManager.Instance.AddMemberPair(info.uidActor, info.nameActor);
            GameObject go = GameObject.Instantiate<GameObject>(item_member);
            Item_SU_member script = go.GetComponent<Item_SU_member>();
            //如果是自己，隐藏多选框
            if (info.uidActor != DmRuntimeData.Instance.getActorBasicData().uid)
            {
                // The row toggle follows toggleAll, so players who cannot act see no checkboxes.
                go.transform.Find("Toggle").gameObject.SetActive(toggleAll.activeSelf);
                memberItemList.Add(script);
            }
            else
                go.transform.Find("Toggle").gameObject.SetActive(false);

            script.Init(info);
            go.transform.SetParent(m_contaner);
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
        GameObject go = GameObject.Instantiate<GameObject>(item_previous);
        // The button only sends a page request. The page itself is redrawn when the response
        // reaches ShowRankInfo.
        go.GetComponentInChildren<Button>().onClick.AddListener(() =>
        {
            StudentUnionManager.Instance.ReqMemberPreOrNext(false);
        });
        go.transform.SetParent(m_contaner);
        go.transform.localScale = Vector3.one;
        go.GetComponent<RectTransform>().anchoredPosition = Vector2.zero;
    }

    /// <summary>
    /// 下一页按钮
    /// </summary>
    void CreateNextButton()
    {
        GameObject go = GameObject.Instantiate<GameObject>(item_next);
        go.GetComponentInChildren<Button>().onClick.AddListener(() =>
        {
            StudentUnionManager.Instance.ReqMemberPreOrNext(true);
        });
        go.transform.SetParent(m_contaner);
        go.transform.localScale = Vector3.one;
        go.GetComponent<RectTransform>().anchoredPosition = Vector2.zero;
    }

    /// <summary>
    /// 清除
    /// </summary>
    /// <param name="evt"></param>
    void Clear(IEvent evt)
    {
        foreach (Transform child in m_contaner)
        {
            Destroy(child.gameObject);
        }
    }

    void LoadTemplate()
    {
        item_previous = AssetLoader.Instance.purePrefab("Prefabs/ModulePrefabs/StudentUnionModule/previous_item");
        item_next = AssetLoader.Instance.purePrefab("Prefabs/ModulePrefabs/StudentUnionModule/next_item");
        item_member = AssetLoader.Instance.purePrefab("Prefabs/ModulePrefabs/StudentUnionModule/item_member");
    }
    /// <summary>
    /// 全选按钮
    /// </summary>
    public void ToggleAllList(bool isOn)
    {
        // Only selectable rows are touched, so the player's own hidden toggle stays off.
        foreach (Item_SU_member member in memberItemList)
        {
            member.toggle.isOn = isOn;
        }
    }

    /// <summary>
    /// 仅显示在线按钮
    /// </summary>
    public void ToggleOnlyOnline(bool isON)
    {
        // Neither branch touches the shown rows; they change only when a response is handled.
        if (isON == true)
        {
            StudentUnionManager.Instance.ReqOnlineMemberList();
        }
        else
        {
            StudentUnionManager.Instance.ReqMemberFirstList();
        }
    }


    /// <summary>
    /// 任命副会长按钮
    /// </summary>
    public void UpViceChairman()
    {
        ReqSetViceChairman req = new ReqSetViceChairman();
        req.unionID = myUnionData.unionID;
        foreach (Item_SU_member member in memberItemList)
        {
            if (member.toggle.isOn == true)
            {
                req.UidActorList.Add(member.myInfo.uidActor);
            }
        }
        // An empty selection sends nothing and shows a hint instead. Example: two ticked rows give
        // a count of 2, which is stored on the manager as memberSelectCount before the message is
        // sent.
        if (req.UidActorList.Count > 0)
        {
            StudentUnionManager.Instance.memberSelectCount = req.UidActorList.Count;
            NetEngine.Instance.SendMsg<ReqSetViceChairman>((ushort)ClientCmd.CMD_REQ_SET_VICECHAIRMAN, req);
        }
        else
        {
            MoveTextManager.Instance.Add2DTextDefault("至少选择一个会员！", 1f);
        }
    }

    /// <summary>
    /// 降职按钮
    /// </summary>
    public void DownMember()
    {
        ReqDownMember req = new ReqDownMember();
        req.unionID = myUnionData.unionID;
        foreach (Item_SU_member member in memberItemList)
        {
            if (member.toggle.isOn == true)
            {
                req.UidActorList.Add(member.myInfo.uidActor);
            }
        }
        // Same pattern as UpViceChairman: the ticked rows become the UID list, and the count goes
        // to the manager before sending.
        if (req.UidActorList.Count > 0)
        {
            StudentUnionManager.Instance.memberSelectCount = req.UidActorList.Count;
            NetEngine.Instance.SendMsg<ReqDownMember>((ushort)ClientCmd.CMD_REQ_DOWN_MEMBER, req);
        }
        else
        {
            MoveTextManager.Instance.Add2DTextDefault("至少选择一个会员！", 1f);
        }
    }

    /// <summary>
    /// 离开工会按钮
    /// </summary>
    public void RemoveMember()
    {
        ReqRemoveMember req = new ReqRemoveMember();
        req.unionID = myUnionData.unionID;
        foreach (Item_SU_member member in memberItemList)
        {
            if (member.toggle.isOn == true)
            {
                req.UidActorList.Add(member.myInfo.uidActor);
            }
        }
        // Same selection rule. The player's own row cannot be in the list, so this cannot remove
        // the player.
        if (req.UidActorList.Count > 0)
        {
            StudentUnionManager.Instance.memberSelectCount = req.UidActorList.Count;
            NetEngine.Instance.SendMsg<ReqRemoveMember>((ushort)ClientCmd.CMD_REQ_REMOVE_MEMBER, req);
        }
        else
        {
            MoveTextManager.Instance.Add2DTextDefault("至少选择一个会员！", 1f);
        }
    }

    /// <summary>
    /// 转让会长按钮
    /// </summary>
    public void ChangeChairman()
    {
        List<Item_SU_member> tempList = new List<Item_SU_member>();
        foreach (Item_SU_member member in memberItemList)
        {
            if (member.toggle.isOn == true)
            {
                tempList.Add(member);
            }
        }
        // Hand-over needs exactly one ticked row. Zero rows, or two or more, each show a hint, and
        // only a single selection builds the request with that row's uid.
        if (tempList.Count > 1)
        {
            MoveTextManager.Instance.Add2DTextDefault("只能选择一个会员！", 1f);
        }
        else if (tempList.Count < 1)
        {
            MoveTextManager.Instance.Add2DTextDefault("至少选择一个会员！", 1f);
        }
        else
        {
            ReqChangeChairman req = new ReqChangeChairman();
            req.unionID = myUnionData.unionID;
            req.UidActor = tempList[0].myInfo.uidActor;
            NetEngine.Instance.SendMsg<ReqChangeChairman>((ushort)ClientCmd.CMD_REQ_CHANGE_CHAIRMAN, req);
        }
    }
}
