/*
 * Runs the treasure-exploring panel. Start registers the panel with ExploreManager, clears any
 * earlier open result and requests explore state. From then on, the panel counts down the shared
 * timers in ExploreManager once a second. Open buttons only send reqOpen with a type (normal or
 * good) and a count of 1 or 10. When openSuccess is called, it plays a box animation, and 1.2
 * seconds later effectbox shows the result panel through openOpenUI, which fills the cost label
 * and the award cells from ExploreManager. Guide points 8010 to 8050 are advanced by the open,
 * confirm and close handlers, which use touch and its helpers to limit which buttons respond.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using ValnoZa;
using torvatra;
using rallavio;

public class ExploreUI : MonoBehaviour {

    public Button _closeBt;
    public Button _treasureBt;
    public Button _luck_n1;
    public Button _luck_n10;
    public Button _luck_d1;
    public Button _luck_d10;
    public Text _timeN;
    public Text _timeD;
    public Text _gold;
    public Text _diamond;
    public Text _gold10;
    public Text _diamond10;
    public Text _freeN;
    public Text _freeD;
    public Text m_coinCount;
    public Text m_diamondCount;

    public Image _openbg;
    public Image _effectBg;
    public Image _goldIcon;
    public Image _diamondIcon;
    public Text _goldOpen;
    public Button _onceMoreBtn;
    public Button _certainBtn;
    public GameObject _itemcell;
    public List<GameObject> _itemcell10 = new List<GameObject>();

    public Image _previewbg;
    public Transform _previewScroll;
    public Transform _previewGrid;
    private Transform _cellPrefab;
    private Transform _cellAwardPrefab;

    public GameObject _gamebox;
    public Transform _boxEffct;

    /// <summary>
    /// Display-only costs for one and ten openings of each type. Start writes them onto the
    /// buttons, and openOpenUI picks one of them for the result panel by type and _openCount.
    /// Nothing in this class deducts them.
    /// </summary>
    int normalGold = 500;
    int goodDiaomend = 100;
    int normalGold10 = 5000;
    int goodDiaomend10 = 1000;

    void Awake()
    {
        // Subscribed in Awake and removed in OnDestroy. Refrsh_customEvent rewrites the top-bar
        // coin and diamond balances from the actor's gold and ticket fields.
        CustomEventHandler.customEvent += Refrsh_customEvent;
    }

    void Refrsh_customEvent()
    {
        m_coinCount.text = DmRuntimeData.Instance.getActorBasicData().gold.ToString();
        m_diamondCount.text = DmRuntimeData.Instance.getActorBasicData().ticket.ToString();
    }

    // Use this for initialization
    void Start() {
       
        // Registering this panel before reqExplore lets ExploreManager reach it, and OnDestroy
        // clears it again. _currentOpenEx is reset so that openOpenUI returns early until a new
        // open result sets it.
        ExploreManager.Instance._exploreUI = this;
        ExploreManager.Instance._currentOpenEx = null;
        ExploreManager.Instance.reqExplore();
        // Listener for event 101; OnDestroy detaches 101 through EventMgr, so the two calls are
        // a matched pair.
        EventMgr.Instance.AddListener(101, this, this.evenHandlerData);
        _openbg.gameObject.SetActive(false);
        _previewbg.gameObject.SetActive(false);

        _cellPrefab = AssetLoader.Instance.purePrefab("Prefabs/ModulePrefabs/Explore/exploreCellUI").transform;
        _cellAwardPrefab = AssetLoader.Instance.purePrefab("Prefabs/ModulePrefabs/Bag/ItemCell").transform;


       

        _gold.text = normalGold.ToString();
        _diamond.text = goodDiaomend.ToString();

        _gold10.text = normalGold10.ToString();
        _diamond10.text = goodDiaomend10.ToString();

        // repeatTime first runs one second after Start and then every second until the object is
        // destroyed.
        InvokeRepeating("repeatTime", 1, 1);

        // At guide point 8010, after half a second, guideDelate leaves only the single normal open
        // usable and moves the guide to 8020.
        if (NoviceGuideManager.Instance.getCurrentPoint() == 8010) {
            Invoke("guideDelate", 0.5f);
        }
        _gamebox.SetActive(false);
        Refrsh_customEvent();
    }

    public void guideDelate() {
        onlyTouchNormalOnce();
        NoviceGuideManager.Instance.guideByPoint(8020);
    }

    /// <summary>
    /// The two counters live in ExploreManager and are decremented here with no lower bound.
    /// updateView sets them again from each entry's lastExploreTime, and timeToString formats them
    /// for the labels.
    /// </summary>
    void repeatTime() {
        ExploreManager.Instance._timeGood--;
        ExploreManager.Instance._timeNormal--;
        _timeN.text = ExploreManager.Instance.timeToString(ExploreManager.Instance._timeNormal);
        _timeD.text = ExploreManager.Instance.timeToString(ExploreManager.Instance._timeGood);
    }

    /// <summary>
    /// Called only from the event 101 handler. It reads the actor's current gold and ticket values.
    /// </summary>
    void updateGold()
    {
        _gold.text = DmRuntimeData.Instance.getActorBasicData().gold.ToString();
        _diamond.text = DmRuntimeData.Instance.getActorBasicData().ticket.ToString();
    }


    /// <summary>
    /// Undoes the three registrations made in Awake and Start, so that neither the event 101
    /// listener nor ExploreManager keeps a reference to a destroyed panel.
    /// </summary>
    void OnDestroy()
    {
        EventMgr.Instance.DetachListener(101, this, this.evenHandlerData);
        ExploreManager.Instance._exploreUI = null;
        CustomEventHandler.customEvent -= Refrsh_customEvent;
    }

    /// <summary>
    /// Each entry is matched by its exploreType, and entries of any other type are ignored. If the
    /// list holds one type only, the other type's timer and labels keep their old values, which is
    /// how openOpenUI refreshes just the opened type.
    /// </summary>
    public void updateView(List<DB_ExploreInfo> exploList)
    {
     
        for (int i = 0; i < exploList.Count; i++)
        {
            if (exploList[i].exploreType == enExploreType.enExploreType_normal)
            {
                ExploreManager.Instance._timeNormal = (int)exploList[i].lastExploreTime;
                // ExploreDayCount is treated as the free openings left out of 5; the label shows the
                // used count, e.g. 3 left gives "2/5".
                if (exploList[i].ExploreDayCount > 0) {
                    // Both branches build the same free-count text. The else branch also shows a
                    // zero timer when no wait remains.
                    if (exploList[i].lastExploreTime > 0) {
                        _freeN.text = "后免费" + (5- exploList[i].ExploreDayCount) +"/5";
                    } else {
                        _freeN.text = "后免费" + (5 - (exploList[i].ExploreDayCount)) + "/5";
                        _timeN.text = "00:00:00";                      
                    }
                } else {
                    _freeN.text = "已领完 5/5";
                    _timeN.text = "00:00:00";
                }
            }

            // Same handling as the normal type, but it uses _timeGood and the D labels.
            if (exploList[i].exploreType == enExploreType.enExploreType_good)
            { 
                ExploreManager.Instance._timeGood = (int)exploList[i].lastExploreTime;
                if (exploList[i].ExploreDayCount > 0) {
                    if (exploList[i].lastExploreTime > 0) {
                        _freeD.text = "后免费" + (5 - exploList[i].ExploreDayCount) + "/5";
                    } else {
                        _freeD.text = "后免费" + (5 - (exploList[i].ExploreDayCount)) + "/5";
                        _timeD.text = "00:00:00";
                        
                    }
                } else {
                    _freeD.text = "已领完 5/5";
                    _timeD.text = "00:00:00";
                }
            }
        }

    }


    /// <summary>
    /// Rebuilds the preview grid from scratch each time the preview opens. GameObject.Destroy is
    /// deferred to the end of the frame, so childCount stays stable during the loop, and
    /// SetActive(false) hides each old cell at once.
    /// </summary>
    public void updatePreviewScroll()
    {
        for (int i = 0; i < _previewGrid.childCount; ++i)
        {
            GameObject go = _previewGrid.GetChild(i).gameObject;
            if (go)
            {
                go.SetActive(false);
                GameObject.Destroy(go);
            }
        }
        List<EXPLORE_INFO> list = ExploreManager.Instance._exploreStaticList;

        // One cell is created per EXPLORE_INFO entry. Each entry's id is looked up as an item
        // template in BagManager.
        for (int i = 0; i < list.Count; i++)
        {
            GameObject go = GameObject.Instantiate(_cellPrefab.gameObject);
            // SetParent with false keeps the prefab's local values. Position and scale are then
            // set explicitly, so every cell starts at the grid origin at unit scale.
            go.transform.SetParent(_previewGrid, false);
            go.transform.localPosition = Vector3.zero;
            go.transform.localScale = Vector3.one;
            go.SetActive(true);

            STATIC_ITEM_INFO itemInfo = BagManager.Instance.GetTemplateInfoById(list[i].id);
            go.GetComponent<ExploreCellUI>().setData(itemInfo);
        }
    }

    /// <summary>
    /// Shows the result of the last open from ExploreManager._ExploreList. A count of 1 fills the
    /// single cell, and a count of 10 fills the ten cells. Any other count leaves every award cell
    /// hidden after the first loop.
    /// </summary>
    void updataAward()
    {
        List<ExploreList> ExploMangeList = ExploreManager.Instance._ExploreList;

        _itemcell.SetActive(false);
        for (int i = 0; i < _itemcell10.Count;i++ ) {
            _itemcell10[i].SetActive(false);
        }

        if (ExploMangeList.Count == 1)
        {
            for (int i = 0; i < _itemcell10.Count; i++) {
                _itemcell10[i].SetActive(false);
            }
            _itemcell.SetActive(true);
            BagData data = BagManager.Instance.GetBagDataById(ExploMangeList[0].goodsID);
            _itemcell.GetComponent<ItemCell>().setData(data.templateInfo, 1);
        }
        else if (ExploMangeList.Count == 10)
        {
            // Indexes _itemcell10 from 0 to 9, so the list must hold at least ten cells.
            for (int i = 0; i < 10; i++ )
            {
                _itemcell10[i].SetActive(true);
                BagData data = BagManager.Instance.GetBagDataById(ExploMangeList[i].goodsID);
                _itemcell10[i].GetComponent<ItemCell>().setData(data.templateInfo, 1);
            }
            _itemcell.SetActive(false);
        }
    }

    #region handle function
    /// <summary>
    /// Handler for event 101, registered in Start. It ignores the event's contents and only
    /// refreshes the gold and diamond labels.
    /// </summary>
    void evenHandlerData(IEvent ievent)
    {
        updateGold();
    }
    #endregion

    #region Responses to buttons

    public void clickTreasureBtn()
    {
        AudioManager.Instance.playMusicByID(86);
        // Acts as a toggle. Opening rebuilds the grid; closing only hides it.
        if (_previewbg.gameObject.activeSelf)
        {
            _previewbg.gameObject.SetActive(false);
        }
        else
        {
            _previewbg.gameObject.SetActive(true);
            updatePreviewScroll();
        }
    }

    public void clickPreviewCloseBtn()
    {
        AudioManager.Instance.playMusicByID(86);
        _previewbg.gameObject.SetActive(false);
    }

    /// <summary>
    /// Each of the four open buttons only sends a request with its type and count. The result panel
    /// appears only when openSuccess and then effectbox run.
    /// </summary>
    public void clickLuckN1()
    {
        AudioManager.Instance.playMusicByID(86);
        ExploreManager.Instance.reqOpen(enExploreType.enExploreType_normal, 1);
    }

    public void clickLuckN10()
    {
        AudioManager.Instance.playMusicByID(86);
        ExploreManager.Instance.reqOpen(enExploreType.enExploreType_normal, 10);
    }

    public void clickLuckD1()
    {
        AudioManager.Instance.playMusicByID(86);
        ExploreManager.Instance.reqOpen(enExploreType.enExploreType_good, 1);
    }

    public void clickLuckD10()
    {
        AudioManager.Instance.playMusicByID(86);
        ExploreManager.Instance.reqOpen(enExploreType.enExploreType_good, 10);
    }

    /// <summary>
    /// Restores joystick and camera control and then pops this UI. At guide point 8050,
    /// NoviceGuideManager.Point is also called.
    /// </summary>
    public void clickClose()
    {
        AudioManager.Instance.playMusicByID(34);
        MoveJoystickController.Instance.EnableMoveJoystick(true);
        MoveJoystickController.Instance.EnableCameraController(true);
        UIManager.Instance.pop();
        if (NoviceGuideManager.Instance.getCurrentPoint() == 8050) {
            NoviceGuideManager.Instance.Point();
        }
    }

    /// <summary>
    /// Repeats the last open with the same type and _openCount. _currentOpenEx must be set, which
    /// holds only after an open result, because Start clears it.
    /// </summary>
    public void clickOnceMore()
    {
        AudioManager.Instance.playMusicByID(86);
        ExploreManager.Instance.reqOpen(ExploreManager.Instance._currentOpenEx.exploreType, ExploreManager.Instance._openCount);
    }

    /// <summary>
    /// The 8030 check runs first and moves the guide to 8040, so one call can never match both
    /// checks. At 8040, only the single good open stays usable; at 8050, touch(true) restores every
    /// panel button.
    /// </summary>
    public void clickCertain()
    {
        AudioManager.Instance.playMusicByID(86);
        _openbg.gameObject.SetActive(false);


        if (NoviceGuideManager.Instance.getCurrentPoint() == 8030) {
            NoviceGuideManager.Instance.guideByPoint(8040);
            onlyTouchGoodOnce();
        }

        if (NoviceGuideManager.Instance.getCurrentPoint() == 8050)
        {
            NoviceGuideManager.Instance.isOpenGuideUI(false);

            touch(true);
            NoviceGuideManager.Instance.menuTouch(true);
        }
    }

    /// <summary>
    /// The box animation plays. At 1.2 seconds effectbox hides the box and opens the result panel,
    /// and effectbox2 runs at 1.5 seconds.
    /// </summary>
    public void openSuccess() {
        _gamebox.SetActive(true);
        _boxEffct.GetComponent<Animation>().Play();
        Invoke("effectbox", 1.2f);
        Invoke("effectbox2", 1.5f);
    }

    void effectbox2() {
    }

    /// <summary>
    /// At guide point 8020 or 8040, the guide advances one step and onlyTouchCloseGet leaves the
    /// confirm button usable. The main panel buttons stay as they were.
    /// </summary>
    void effectbox() {
        _gamebox.SetActive(false);
        openOpenUI();
        if (NoviceGuideManager.Instance.getCurrentPoint() == 8020) {
            NoviceGuideManager.Instance.guideByPoint(8030);
            onlyTouchCloseGet();
        }
        if (NoviceGuideManager.Instance.getCurrentPoint() == 8040) {           
            NoviceGuideManager.Instance.guideByPoint(8050);
            onlyTouchCloseGet();
        }        
    }

    /// <summary>
    /// Wraps the opened entry in a one-item list, so updateView refreshes only that type's labels.
    /// The icon and cost text follow the type. An _openCount other than 1 or 10 leaves _goldOpen
    /// with its previous text.
    /// </summary>
    public void openOpenUI()
    {
        if (ExploreManager.Instance._currentOpenEx == null)
        {
            return;
        }

        _openbg.gameObject.SetActive(true);
        List<DB_ExploreInfo> list = new List<DB_ExploreInfo>();
        list.Add(ExploreManager.Instance._currentOpenEx);
        updateView(list);
        if (ExploreManager.Instance._currentOpenEx.exploreType == enExploreType.enExploreType_normal)
        {
            _goldIcon.gameObject.SetActive(true);
            _diamondIcon.gameObject.SetActive(false);
            if (ExploreManager.Instance._openCount == 1)
            {
                _goldOpen.text = normalGold.ToString();
            }
            else if (ExploreManager.Instance._openCount == 10)
            {
                _goldOpen.text = normalGold10.ToString();
            }
        }
        else if (ExploreManager.Instance._currentOpenEx.exploreType == enExploreType.enExploreType_good)
        {
            _diamondIcon.gameObject.SetActive(true);
            _goldIcon.gameObject.SetActive(false);
            if (ExploreManager.Instance._openCount == 1)
            {
                _goldOpen.text = goodDiaomend.ToString();
            }
            else if (ExploreManager.Instance._openCount == 10)
            {
                _goldOpen.text = goodDiaomend10.ToString();
            }
        }
        updataAward();
    }


    /// <summary>
    /// Sets Button.enabled rather than interactable, so a disabled button stops responding to
    /// clicks without greying out. The result panel's confirm and once-more buttons are not
    /// affected.
    /// </summary>
    public void touch(bool value)
    {
        _closeBt.enabled = value;
        _treasureBt.enabled = value;
        _luck_n1.enabled = value;
        _luck_n10.enabled = value;
        _luck_d1.enabled = value;
        _luck_d10.enabled = value;
    }


    /// <summary>
    /// Disables all six panel buttons and then re-enables only the single normal open.
    /// </summary>
    public void onlyTouchNormalOnce()
    {
        touch(false);
        _luck_n1.enabled = true;
    }

    /// <summary>
    /// Disables all six panel buttons and then re-enables only the single good open.
    /// </summary>
    public void onlyTouchGoodOnce()
    {
        touch(false);
        _luck_d1.enabled = true;
    }

    /// <summary>
    /// Touches only the two result panel buttons: confirm is enabled and once-more is disabled.
    /// </summary>
    public void onlyTouchCloseGet()
    {
        _certainBtn.enabled = true;
        _onceMoreBtn.enabled = false;
    }

    #endregion





}
