/*
 * Runs the guild management panel: the guild log, the join request list and the quit and dissolve
 * actions. The visible buttons follow the cached duty. Two StudentUnionManager listeners fill the
 * log text and the request list. Agree and refuse store the chosen uids in the manager's shared
 * applySelectedList before sending, and a later list event removes the rows with those uids.
 */
using torvatra;
using ValnoZa;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class SU_Manage : MonoBehaviour
{
    public GameObject applyPanel;
    public Text txt_myUnionLog;
    public Transform container;
    /// <summary>
    /// Prefab used to build one row per join request; loaded once in Awake and copied for each
    /// applicant.
    /// </summary>
    GameObject item_applyTemp;

    public GameObject btn_apply;
    public GameObject btn_dissolve;
    public GameObject btn_quit;

    private DmActorUnionData myUnionData;
    private List<Item_SU_apply> applyItemList = new List<Item_SU_apply>();

    private void Awake()
    {
        StudentUnionManager.Instance.AddListener(200004, this, ShowLogInfo);
        StudentUnionManager.Instance.AddListener(200005, this, ShowApplyList);
        item_applyTemp = AssetLoader.Instance.purePrefab("Prefabs/ModulePrefabs/StudentUnionModule/item_apply");
        myUnionData = StudentUnionManager.Instance.MyUnionData;
    }

    private void OnDestroy()
    {
        StudentUnionManager.Instance.DetachListener(200004, this, ShowLogInfo);
        StudentUnionManager.Instance.DetachListener(200005, this, ShowApplyList);
    }

    /// <summary>
    /// Buttons are set first from the cached duty, then the guild log is requested; ShowLogInfo
    /// puts the returned text in place.
    /// </summary>
    private void OnEnable()
    {
        InitUI();
        ReqGetMyUnionLog m = new ReqGetMyUnionLog() {unionID = myUnionData.unionID };
        NetEngine.Instance.SendMsg((ushort)ClientCmd.CMD_REQ_GET_MYUNIONLOG, m);
    }

    private void InitUI()
    {
        // Chairman can handle requests and dissolve but not quit; vice chairman can handle
        // requests and quit; other members can only quit.
        if (myUnionData.unionDuty == enUnionDuty.enUnionDuty_Chairman)
        {
            btn_apply.SetActive(true);
            btn_dissolve.SetActive(true);
            btn_quit.SetActive(false);
        }
        else if (myUnionData.unionDuty == enUnionDuty.enUnionDuty_ViceChairman)
        {
            btn_apply.SetActive(true);
            btn_dissolve.SetActive(false);
            btn_quit.SetActive(true);
        }
        else
        {
            btn_apply.SetActive(false);
            btn_dissolve.SetActive(false);
            btn_quit.SetActive(true);
        }
    }

    private void ShowLogInfo(IEvent evt)
    {
        txt_myUnionLog.text = (string)evt.GetData();
    }
    
    private void ShowApplyList(IEvent evt)
    {   
        // Request list events are ignored while the request panel is closed, so no rows are built
        // for a hidden list.
        if (!applyPanel.activeSelf)
        {
            return;
        }

        switch (evt.GetInt())
        {
            // Case 0 rebuilds the list from scratch: old rows and their references are dropped,
            // then one row per applicant is made.
            case 0:
                applyItemList.Clear();
                foreach (Transform t in container)
                {
                    // Destroy takes effect at the end of the frame, so removing children while
                    // enumerating the container does not disturb the loop.
                    Destroy(t.gameObject);
                }
                List<MyUnionProposer> plList = (List<MyUnionProposer>)evt.GetData();
                foreach (var item in plList)
                {
                    GameObject go = Instantiate(item_applyTemp);
                    Item_SU_apply item_Apply = go.GetComponent<Item_SU_apply>();
                    applyItemList.Add(item_Apply);
                    item_Apply.Init(item);
                    // SetParent keeps the world transform by default, which can change the row's
                    // scale, so scale is reset to one afterwards.
                    go.transform.SetParent(container);
                    go.transform.localScale = Vector3.one;
                }
                break;
            // Case 1 removes the rows whose uid is in applySelectedList, the uids just sent by
            // AgreeApplyClick or RefuseApplyClick.
            case 1:
                // Matches are gathered first because applyItemList cannot be changed while it is
                // being enumerated.
                List<Item_SU_apply> removeList = new List<Item_SU_apply>();
                foreach (var item in applyItemList)
                {
                    if (StudentUnionManager.Instance.applySelectedList.Contains(item.uid))
                    {
                        removeList.Add(item);
                    }
                }
                foreach (var removeItem in removeList)
                {
                    applyItemList.Remove(removeItem);
                    Destroy(removeItem.gameObject);
                }
                break;
        }
    }

    /// <summary>
    ///     申请面板上申请
    /// </summary>
    public void OpenApplyPanel()
    {
        ReqGetMyUnionApplyList ma = new ReqGetMyUnionApplyList(){unionID = myUnionData.unionID};
        NetEngine.Instance.SendMsg((ushort)ClientCmd.CMD_REQ_GET_MYUNION_APPLYLIST, ma);
    }

    /// <summary>
    /// Sets every row's toggle to match the select-all toggle.
    /// </summary>
    public void ToggleAllList(bool isOn)
    {
        foreach (var item in applyItemList)
        {
            item.toggle.isOn = isOn;
        }
    }

    public void AgreeApplyClick()
    {
        // The shared list is rebuilt from the checked rows each time; it must still hold these
        // uids when the list update arrives, since case 1 reads it then.
        StudentUnionManager.Instance.applySelectedList.Clear();
        foreach (var item in applyItemList)
        {
            if (item.toggle.isOn)
            {
                StudentUnionManager.Instance.applySelectedList.Add(item.uid);
            }
        }
        if (StudentUnionManager.Instance.applySelectedList.Count > 0)
        {
            ReqAgreeMyUnionApply m = new ReqAgreeMyUnionApply() { unionID = myUnionData.unionID };
            m.UidActor.AddRange(StudentUnionManager.Instance.applySelectedList);
            NetEngine.Instance.SendMsg((ushort)ClientCmd.CMD_REQ_AGREE_MYUNION_APPLYLIST, m);
        }
        else
        {
            // Nothing is sent when no row is checked; the player only sees a short floating
            // message.
            MoveTextManager.Instance.Add2DTextDefault("至少选择一个！", 1.0f);
        }
    }

    public void RefuseApplyClick()
    {
        // Same selection step as AgreeApplyClick; the rows are removed only when the list update
        // comes back, not here.
        StudentUnionManager.Instance.applySelectedList.Clear();
        foreach (var item in applyItemList)
        {
            if (item.toggle.isOn)
            {
                StudentUnionManager.Instance.applySelectedList.Add(item.uid);
            }
        }
        if (StudentUnionManager.Instance.applySelectedList.Count > 0)
        {
            ReqRefuseMyUnionApply m = new ReqRefuseMyUnionApply() { unionID = myUnionData.unionID };
            m.UidActor.AddRange(StudentUnionManager.Instance.applySelectedList);
            NetEngine.Instance.SendMsg((ushort)ClientCmd.CMD_REQ_REFUSE_MYUNION_APPLYLIST, m);
        }
        else
        {
            MoveTextManager.Instance.Add2DTextDefault("至少选择一个！", 1.0f);
        }
    }

    /// <summary>
    ///     管理面板上解散工会
    /// </summary>
    public void DissolveMyUnionClick()
    {
        ReqDissoveMyUnion m = new ReqDissoveMyUnion() {unionID = myUnionData.unionID };
        NetEngine.Instance.SendMsg((ushort)ClientCmd.CMD_REQ_DISSOVE_MYUNION, m);
    }

    public void QuitMyUnionClick()
    {
        ReqQuitMyUnion m = new ReqQuitMyUnion() {unionID = myUnionData.unionID };
        NetEngine.Instance.SendMsg((ushort)ClientCmd.CMD_REQ_QUIT_MYUNION, m);
    }
}
