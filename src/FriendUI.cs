/*
 * Runs the friend panel. In Awake it registers handlers for three FriendManager events: 160001
 * fills the content, 160002 empties it and 160003 re-enables locked controls. It then loads the
 * row prefabs and requests the friend list. OnDestroy detaches the same handlers and asks the
 * manager to save the friend list. Tab toggles and buttons only send requests to FriendManager;
 * rows appear later, when ShowContent receives the answer, clears m_content and instantiates one
 * prefab per entry plus optional page rows. While FriendManager.isOpenXin is set, tabs, search,
 * batch and close stay disabled, and row buttons are disabled after each refresh until RevertUI
 * turns them back on.
 */
using torvatra;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;


public class FriendUI : MonoBehaviour
{
    /// <summary>
    /// Set in Awake and cleared in OnDestroy, so it is non-null only while a panel instance is
    /// alive. If two panels exist, the one that woke last is kept.
    /// </summary>
    public static FriendUI currentFriendUI;

    public Transform m_content;
    public InputField m_searchInput;
    public Text m_txt_invite;
    public Text txt_invite;
    public InputField m_invateInput;
    public Button m_btn_invite;

    public GameObject redPoint;
    public Toggle left_list;
    public Toggle left_ask;
    public Toggle left_invite;
    public Button btn_search;
    public Button brn_newBatch;
    public Button btn_close;

    /// <summary>
    /// Holds the rows built for the friends tab so that their child named "Button" can be disabled
    /// while isOpenXin is set. Clear empties it together with the content children.
    /// </summary>
    private List<GameObject> defaultList = new List<GameObject>();
    /// <summary>
    /// Holds the rows built for the recommend tab. RevertUI walks this list to re-enable each row's
    /// add and private-chat buttons.
    /// </summary>
    private List<GameObject> recommendList = new List<GameObject>();

    /// <summary>
    /// The page-row and list-row prefabs are loaded by LoadTemplate in Awake and afterwards only
    /// cloned, so LoadTemplate must have run before ShowContent can build rows.
    /// </summary>
    private GameObject Item_previous;
    private GameObject Item_next;

    private GameObject Item_list;
    private GameObject Item_recommend;
    private GameObject Item_ask;

    #region 生命周期
    void Awake()
    {
        currentFriendUI = this;

        // Handlers are registered before ChooseList(true) sends the first request, so the
        // friends-tab reply reaches ShowContent however soon it is raised.
        FriendManager.Instance.AddListener(160001, this, ShowContent);
        FriendManager.Instance.AddListener(160002, this, Clear);
        FriendManager.Instance.AddListener(160003, this, RevertUI);
        FriendManager.Instance.isFriendUIOpen = true;
        // Templates have to be loaded before any ShowContent call can instantiate rows.
        LoadTemplate();
        // Opens on the friends tab by calling the toggle callback directly with isOn true.
        ChooseList(true);

        // In isOpenXin mode the tab toggles, search field, search, new batch and close controls
        // are all turned off, and they stay off until RevertUI restores them.
        if (FriendManager.Instance.isOpenXin)
        {
            left_list.interactable = false;
            left_ask.interactable = false;
            left_invite.interactable = false;
            m_searchInput.enabled = false;
            btn_search.enabled = false;
            brn_newBatch.enabled = false;
            btn_close.enabled = false;
        }
    }
    void Start()
    {
        // The red dot mirrors the main menu's red-point state for id 1005.
        redPoint.SetActive(MainMenuNewManager.Instance.IsDisPlayRedPointById(1005));
        // When the novice guide is at point 5010, guide step 5020 runs half a second later through
        // Invoke, which finds delayGuide by its name string. Renaming that method would break this
        // step. isOpenGuideUI(false) is called immediately, before the delay.
        if (NoviceGuideManager.Instance.getCurrentPoint() == 5010)
        {
            Invoke("delayGuide", 0.5f);
            NoviceGuideManager.Instance.isOpenGuideUI(false);
        }
    }

    void delayGuide()
    {
        NoviceGuideManager.Instance.guideByPoint(5020);
    }
    //销毁
    void OnDestroy()
    {
        currentFriendUI = null;

        // Mirrors the three registrations in Awake with the same codes, owner and methods.
        // isFriendUIOpen goes false here, which RevertUI checks, and the friend list is saved
        // every time the panel is destroyed.
        FriendManager.Instance.DetachListener(160001, this, ShowContent);
        FriendManager.Instance.DetachListener(160002, this, Clear);
        FriendManager.Instance.DetachListener(160003, this, RevertUI);
        FriendManager.Instance.isFriendUIOpen = false;
        FriendManager.Instance.ReqSaveFriendList();
    }
    #endregion


    #region 分页相关操作
    /// <summary>
    /// Toggle callbacks fire both for the tab being switched off and for the tab being switched on.
    /// Returning on false means only the newly selected tab sends a ReqChangeType request.
    /// </summary>
    public void ChooseList(bool isOn)
    {
        if (!isOn)
            return;
        FriendManager.Instance.ReqChangeType((int)enGetFriendList_ListType.enGetFriendList_ListType_Friend);
    }
    public void ChooseRecommend(bool isOn)
    {
        if (!isOn)
            return;
        FriendManager.Instance.ReqChangeType((int)enGetFriendList_ListType.enGetFriendList_ListType_StrangeNear);
        // Selecting the recommend tab while the guide waits at 5020 advances it to 5030;
        // Item_recommend.AddFriend later moves it from 5030 to 5040.
        if (NoviceGuideManager.Instance.getCurrentPoint() == 5020)
            NoviceGuideManager.Instance.guideByPoint(5030);
    }
    public void ChooseAsk(bool isOn)
    {
        if (!isOn)
            return;
        FriendManager.Instance.ReqChangeType((int)enGetFriendList_ListType.enGetFriendList_ListType_ApplicantNear);
    }
    public void ChooseInvite(bool isOn)
    {
        if (!isOn)
            return;
        // Type 3 has no enum member here. ShowContent treats the same value 3 as the invite-code
        // answer carrying ResGetInviteCode.
        FriendManager.Instance.ReqChangeType(3);
    }
    #endregion

    #region 功能按钮点击事件
    public void ClosePanel()
    {
        // Plays sound 34, re-enables the move joystick and camera controller, then pops this panel
        // from the UI manager.
        AudioManager.Instance.playMusicByID(34);
        MoveJoystickController.Instance.EnableMoveJoystick(true);
        MoveJoystickController.Instance.EnableCameraController(true);
        UIManager.Instance.pop();
    }
    public void NewBatch()
    {
        FriendManager.Instance.RecommendNewBatch();
    }
    public void Search()
    {
        // The trimmed text is what gets checked and sent. Blank input and text flagged by the
        // filter each show a one-second floating message and send nothing.
        if (string.IsNullOrEmpty(m_searchInput.text.Trim()))
        {
            MoveTextManager.Instance.Add2DTextDefault("不能为空", 1.0f);
            return;
        }
        if(FilterHelper.Instance.IsStFilter(m_searchInput.text.Trim()))
        {
            MoveTextManager.Instance.Add2DTextDefault("包含敏感词，请重新输入！", 1.0f);
            return;
        }
        FriendManager.Instance.RecommendSearch(m_searchInput.text.Trim());
    }
    public void AllAgree()
    {
        FriendManager.Instance.AskAllAgree();
    }
    public void BindCode()
    {
        // Returns without feedback on blank or non-integer input, so " 1234 " binds 1234 while
        // "12a" sends nothing. int.TryParse also rejects numbers outside the int range.
        if (string.IsNullOrEmpty(m_invateInput.text.Trim()))
            return;
        int inviteCode;
        if (!int.TryParse(m_invateInput.text.Trim(), out inviteCode))
            return;
        FriendManager.Instance.InviteBindCode(inviteCode);
    }
    #endregion

    #region ui刷新相关
    /// <summary>
    /// Destroy takes effect at the end of the frame, so the loop over m_content is not disturbed.
    /// Clear never reads evt, which is why ShowContent can pass null.
    /// </summary>
    void Clear(ValnoZa.IEvent evt)
    {
        foreach (Transform item in m_content)
        {
            Destroy(item.gameObject);
        }
        defaultList.Clear();
        recommendList.Clear();
    }

    void LoadTemplate()
    {
        // All five templates come from the same FriendModule prefab folder. Each one serves only
        // as a template and is cloned with Instantiate for every row.
        Item_previous = AssetLoader.Instance.purePrefab("Prefabs/ModulePrefabs/FriendModule/" + "Item_previous");
        Item_next = AssetLoader.Instance.purePrefab("Prefabs/ModulePrefabs/FriendModule/" + "Item_next");

        Item_list = AssetLoader.Instance.purePrefab("Prefabs/ModulePrefabs/FriendModule/" + "Item_list");
        Item_recommend = AssetLoader.Instance.purePrefab("Prefabs/ModulePrefabs/FriendModule/" + "Item_recommend");
        Item_ask = AssetLoader.Instance.purePrefab("Prefabs/ModulePrefabs/FriendModule/" + "Item_ask");
    }
    /// <summary>
    /// The event's int selects the layout, and its data object must match that choice:
    /// FriendEventData for the three list types, ResGetInviteCode for 3. A mismatched data object
    /// makes the explicit cast throw.
    /// </summary>
    void ShowContent(ValnoZa.IEvent evt)
    {
        Clear(null);
        int index = evt.GetInt();
        switch (index)
        {
            case (int)enGetFriendList_ListType.enGetFriendList_ListType_Friend:
                // A previous-page row is created first when IsPresioue is set and a next-page row
                // last when IsNext is set, because children are appended to m_content in creation
                // order.
                FriendEventData data1 = (FriendEventData)evt.GetData();
                //上一页
                if (data1.IsPresioue)
                {
                    CreatPresioueButton();
                }
                foreach (var item in data1.listData)
                {
                    // Each row is parented under m_content with its scale reset to one and its
                    // anchored position zeroed, which discards the position stored in the prefab.
                    GameObject item_Presioue = GameObject.Instantiate(Item_list);
                    defaultList.Add(item_Presioue);
                    // Item_list.Init appends the name and level to whatever text the prefab's
                    // labels already hold.
                    item_Presioue.GetComponent<Item_list>().Init(item.uidFriend, item.HeadIcon, item.ActorName, item.Level);
                    item_Presioue.transform.SetParent(m_content);
                    item_Presioue.transform.localScale = Vector3.one;
                    (item_Presioue.transform as RectTransform).anchoredPosition = Vector2.zero;
                }
                //下一页
                if (data1.IsNext)
                {
                    CreateNextButton();
                }
                break;
            case (int)enGetFriendList_ListType.enGetFriendList_ListType_StrangeNear:
                FriendEventData data2 = (FriendEventData)evt.GetData();
                foreach (var item in data2.listData)
                {
                    // The player's own uid is skipped, so the recommendation rows never include
                    // the player.
                    if (item.uidFriend != DmRuntimeData.Instance.GetActorUID())
                    {
                        GameObject item_Recommend = GameObject.Instantiate(Item_recommend);
                        recommendList.Add(item_Recommend);
                        item_Recommend.GetComponent<Item_recommend>().Init(item.uidFriend, item.HeadIcon, item.ActorName, item.Level);
                        item_Recommend.transform.SetParent(m_content);
                        item_Recommend.transform.localScale = Vector3.one;
                        (item_Recommend.transform as RectTransform).anchoredPosition = Vector2.zero;
                    }
                }
                break;
            case (int)enGetFriendList_ListType.enGetFriendList_ListType_ApplicantNear:
                FriendEventData data3 = (FriendEventData)evt.GetData();
                //上一页
                if (data3.IsPresioue)
                {
                    CreatPresioueButton();
                }
                foreach (var item in data3.listData)
                {
                    // Applicant rows are not stored in defaultList or recommendList, so neither
                    // the isOpenXin lock nor RevertUI touches their buttons.
                    GameObject item_Ask = GameObject.Instantiate(Item_ask);
                    item_Ask.GetComponent<Item_ask>().Init(item.uidFriend, item.HeadIcon, item.ActorName, item.Level);
                    item_Ask.transform.SetParent(m_content);
                    item_Ask.transform.localScale = Vector3.one;
                    (item_Ask.transform as RectTransform).anchoredPosition = Vector2.zero;
                }
                //下一页
                if (data3.IsNext)
                {
                    CreateNextButton();
                }
                break;
            case 3:
                ResGetInviteCode data4 = (ResGetInviteCode)evt.GetData();
                // The invite answer fills both labels with the invite code, and the first label
                // also shows the invite count.
                m_txt_invite.text = string.Format("  我的邀请码：<color=red>{0}</color>\n\n  已经邀请好友人数：<color=red>{1}</color>", data4.InviteCode, data4.InivteNum);
                txt_invite.text = string.Format("我的邀请码是：<color=yellow>{0}</color>\n邀请好友可以得到丰富的奖励哦！", data4.InviteCode);
                // A nonzero BindedInviteCode means a code is already bound, so the input is
                // replaced by a notice and locked, and the bind button is hidden. With zero, the
                // input and button are left as they were.
                if (data4.BindedInviteCode != 0)
                {
                    m_invateInput.text = "您已绑定邀请码";
                    m_invateInput.interactable = false;
                    m_btn_invite.gameObject.SetActive(false);
                }
                break;
        }
        // Runs after every refresh. In defaultList each row's child named "Button" is disabled. In
        // recommendList the first row loses only btn_private, while later rows lose both btn_add
        // and btn_private. Find returns null for a missing child, so the prefabs need these exact
        // names.
        if (FriendManager.Instance.isOpenXin)
        {
            foreach (var im in defaultList)
            {
                Transform button = im.transform.Find("Button");
                button.GetComponent<Button>().enabled = false;
            }
            for (int i = 0; i < recommendList.Count; i++)
            {
                if (i == 0)
                {
                    Transform button = recommendList[i].transform.Find("btn_private");
                    button.GetComponent<Button>().enabled = false;
                }
                else
                {
                    Transform button1 = recommendList[i].transform.Find("btn_add");
                    button1.GetComponent<Button>().enabled = false;

                    Transform button = recommendList[i].transform.Find("btn_private");
                    button.GetComponent<Button>().enabled = false;
                }
            }
            
        }
    }

    void CreatPresioueButton()
    {
        GameObject item_Presioue = GameObject.Instantiate(Item_previous);
        // The previous-page row's first Button in its children calls PreviousOrNext(false);
        // CreateNextButton mirrors this with true. The listener belongs to the clone, so it goes
        // away when Clear destroys the row.
        item_Presioue.GetComponentInChildren<Button>().onClick.AddListener(() =>
        {
            FriendManager.Instance.PreviousOrNext(false);
        });
        item_Presioue.transform.SetParent(m_content);
        item_Presioue.transform.localScale = Vector3.one;
        item_Presioue.GetComponent<RectTransform>().anchoredPosition = Vector2.zero;
    }
    void CreateNextButton()
    {
        GameObject item_Next = GameObject.Instantiate(Item_next);
        item_Next.GetComponentInChildren<Button>().onClick.AddListener(() =>
        {
            FriendManager.Instance.PreviousOrNext(true);
        });
        item_Next.transform.SetParent(m_content);
        item_Next.transform.localScale = Vector3.one;
        item_Next.GetComponent<RectTransform>().anchoredPosition = Vector2.zero;
    }

    void RevertUI(ValnoZa.IEvent evt)
    {
        // Undoes the isOpenXin lock only once the manager has left that mode and the panel is
        // still marked open. Only recommendList rows are re-enabled here, so friends-list rows
        // keep their "Button" disabled.
        if (!FriendManager.Instance.isOpenXin && FriendManager.Instance.isFriendUIOpen)
        {
            left_list.interactable = true;
            left_ask.interactable = true;
            left_invite.interactable = true;
            m_searchInput.enabled = true;
            btn_search.enabled = true;
            brn_newBatch.enabled = true;
            btn_close.enabled = true;

            foreach (var item in recommendList)
            {
                Transform button1 = item.transform.Find("btn_add");
                button1.GetComponent<Button>().enabled = true;

                Transform button = item.transform.Find("btn_private");
                button.GetComponent<Button>().enabled = true;
            }
        }
    }
    #endregion
}
