/*
 * Runs the bag window. Start registers this view with BagManager, builds 80 reusable cells,
 * applies lock states, shows the first tab and subscribes to bag updates, cell-unlock changes and
 * event 101 for currency. A tab click filters BagManager's items by type, sorts them and fills the
 * cells in order, leaving the rest empty. Update events replay the current tab and are ignored
 * while BagManager's mode is 1. CloseView detaches listeners and pops the UI, and the guide
 * helpers limit which buttons respond.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using System.Linq;
using rallavio;
using ValnoZa;
using Random = UnityEngine.Random;

public class BagMainView : MonoBehaviour
{
    public Transform BagCellPrefab;
    public GameObject allRedPoint;
    public List<Button>     btnList;
    public List<Image> btnImageList;
    public Button           equipBtn1;
    public Button           equipBtn2;
    public Button           equipBtn3;
    public Button           equipBtn4;
    public Button arrangementBtn;
    public Button           closeBtn;
    public Transform        BagTipViewPrefab;

    public Transform        cellContentView;
    public Transform        scrollContentView;

    public RectTransform    thisRect;

    private List<BagCell>   _cellList;
    private List<BagData>   _showDataList;
    /// <summary>
    /// Remembers the selected tab so that DataUpdatedHandler can redraw the same filter.
    /// </summary>
    public int              _curIndex;

    private LVEEventHandler _handler;
    private LVEEventHandler _handler2;

    public Text gold;
    public Text diamond;

    void Start()
    {
        BagTipViewPrefab.gameObject.SetActive(false);

        BagManager.Instance.bagUI = this;
        BagManager.Instance.parrentTranfrom = this.transform;
        // Mode 0 is what lets the update handlers below redraw the cells.
        BagManager.Instance.setIndexModle(0);
        InitView();

        RefreshCellStatus();
        // Tab 0 shows all five item types.
        BtnClickHandler(0);
        _handler = new LVEEventHandler(DataUpdatedHandler);
        BagManager.Instance.AddListener(BagEvent.UPDATE, this, _handler);
        _handler2 = new LVEEventHandler(CellOpenUpdatedHandler);
        BagManager.Instance.AddListener(BagEvent.CELL_OPEN_CHANGE, this, _handler2);
        DmRuntimeData.Instance.AddListener(101, this, evenHandlerData);
        updateGold();
        NoviceGuideManager.Instance.isOpenGuideUI(false);
        // The guide check runs half a second later, by method name, after the first tab has
        // already been filled.
        Invoke("guide",0.5f);
    }

    private void guide(){
        if (NoviceGuideManager.Instance.getCurrentPoint() == 2002)
        {
            NoviceGuideManager.Instance.guide();
        }
     }

    private void evenHandlerData(IEvent ievent)
    {
        updateGold();
    }

    /// <summary>
    /// 生成初始80个格子
    /// </summary>
    private void InitView()
    {
        _cellList = new List<BagCell>();
        BagCellPrefab.gameObject.SetActive(true);
        // This count fixes how many items any tab can show; items beyond the 80th are not
        // displayed.
        for (int i = 0; i < 80; i++)
        {
            var newCell = Instantiate(BagCellPrefab);
            newCell.SetParent(cellContentView,false);
            _cellList.Add(newCell.GetComponent<BagCell>());
            _cellList[i].SetIndex(i);
        }
        // The template is active only while being cloned, so the copies start active and the
        // template stays hidden.
        BagCellPrefab.gameObject.SetActive(false);
    }


    /// <summary>
    /// 更新格子显示
    /// </summary>
    private void DataUpdatedHandler(IEvent bagEvent)
    {
        if (BagManager.Instance._indexModle == 1)
        {
            return;
        }
        BtnClickHandler(_curIndex);
    }



    private void CellOpenUpdatedHandler(IEvent bagEvent)
    {
        if (BagManager.Instance._indexModle == 1)
        {
            return;
        }
        RefreshCellStatus();
    }


    private void RefreshCellStatus()
    {
        int openCount = BagManager.Instance.OpenCellCount;
        int count = _cellList.Count;
        // Slots are counted from 1, so with OpenCellCount 30, cells 0 to 29 are unlocked and cells
        // 30 to 79 show the lock icon.
        for (int i=1;i<=count;i++)
        {
            if (openCount >= i)
            {
                _cellList[i-1].ChangeStatus(false);
                continue;
            }
            _cellList[i - 1].ChangeStatus(true);
        }
    }


    public void BtnClickHandler(int index)
    {
        _curIndex = index;

        for (int i=0;i<btnList.Count;i++)
        {
            btnList[i].interactable=true;
            // This resets the stacking order: with five buttons, button 0 gets sibling index 4 and
            // button 4 gets 0, so earlier tabs draw above later ones.
            btnList[i].transform.SetSiblingIndex(4 - i);
        }

        foreach (var image in btnImageList)
        {
            image.gameObject.SetActive(false);
        }


        // Index 4 draws the selected tab above the rest, and making it non-interactable stops it
        // from being clicked again.
        btnList[index].transform.SetSiblingIndex(4);
        btnImageList[index].gameObject.SetActive(true);

        btnList[index].interactable=false;

        List<int> showTypeList=new List<int>();
        // Tabs 1, 2 and 4 show one type each, and tab 3 shows skill and function items together.
        switch (index)
        {
            case 0:
                showTypeList.Add(GoodsData.TYPE_ARCHI);
                showTypeList.Add(GoodsData.TYPE_CLOTHES);
                showTypeList.Add(GoodsData.TYPE_PLAYERSKILL);
                showTypeList.Add(GoodsData.TYPE_FUNCTION);
                showTypeList.Add(GoodsData.TYPE_FRAGMENT);
                break;
            case 1:
                showTypeList.Add(GoodsData.TYPE_ARCHI);
                break;
            case 2:
                showTypeList.Add(GoodsData.TYPE_CLOTHES);
                break;
            case 3:
                showTypeList.Add(GoodsData.TYPE_PLAYERSKILL);
                showTypeList.Add(GoodsData.TYPE_FUNCTION);
                break;
            case 4:
                showTypeList.Add(GoodsData.TYPE_FRAGMENT);
                break;
        }

        _showDataList=new List<BagData>();
        int n = showTypeList.Count;
        for (int i = 0; i < n; i++)
        {
            _showDataList.AddRange(BagManager.Instance.GetBagDataListByType(showTypeList[i]));
        }

        // Items are ordered newest first by newItemIndex, with ties broken by template type, then
        // subtype, then id.
        _showDataList = _showDataList
            .OrderByDescending(BagData=>BagData.newItemIndex)
            .ThenBy(BagData => BagData.templateInfo.type)
            .ThenBy(BagData => BagData.templateInfo.subType)
            .ThenBy(BagData => BagData.templateInfo.id)
             .ToList();

        int c = _cellList.Count;
        int d = _showDataList.Count;
        for (int i = 0; i < c; i++)
        {
            if (d > i)
            {
                _cellList[i].RefreshData(_showDataList[i]);
                // At guide point 2002 only the first cell's button stays enabled, so only that
                // cell responds to taps.
                if (NoviceGuideManager.Instance.getCurrentPoint() == 2002)
                {
                    if (i == 0)
                    {
                        _cellList[i].GetComponent<Button>().enabled = true;
                    }
                    else
                    {
                        _cellList[i].GetComponent<Button>().enabled = false;
                    }
                }
                continue;
            }
            // Cells beyond the item count are cleared.
            _cellList[i].RefreshData(null);
        }
        // The overall red dot follows BagManager's flag on every redraw.
        if (BagManager.Instance.isShowRedPoint())
        {
            allRedPoint.SetActive(true);
        }
        else
        {
            allRedPoint.SetActive(false);
        }
    }




    public void CloseView()
    {
        AudioManager.Instance.playMusicByID(34);
        BagManager.Instance.DetachListener(BagEvent.UPDATE, this, _handler);
        BagManager.Instance.DetachListener(BagEvent.CELL_OPEN_CHANGE, this, _handler2);
        EventMgr.Instance.DetachListener(101, this, evenHandlerData);
        BagManager.Instance.initNewIndex();
        UIManager.Instance.pop();
        // Closing also restores movement and camera control, and at guide point 2004 the guide
        // advances.
        MoveJoystickController.Instance.EnableMoveJoystick(true);
        MoveJoystickController.Instance.EnableCameraController(true);
        if (NoviceGuideManager.Instance.getCurrentPoint() == 2004)
        {
            NoviceGuideManager.Instance.Point();
        }
    }


    public void OnClickArrangement()
    {
        AudioManager.Instance.playMusicByID(68);
        BagManager.Instance.onClickArrange();

    }

    public void updateGold() {
        // Concatenating with an empty string converts the numbers to text.
        gold.text = DmRuntimeData.Instance.getActorBasicData().gold + "";
        diamond.text = DmRuntimeData.Instance.getActorBasicData().ticket + "";
    }

    void OnDestroy()
    {
        // Only the event-101 listener is removed here; the bag listeners are detached in
        // CloseView.
        DmRuntimeData.Instance.DetachListener(101, this, evenHandlerData);
        BagManager.Instance.bagUI = null;
    }

    public void clickOnlyCell() {
        // Guide helper that disables every tab and action button plus scrolling, leaving the cells
        // clickable.
        setBtnTouch(false);
        scrollContentView.GetComponent<ScrollRect>().enabled = false;
    }

    public void clickOnlyClose() {
        setBtnTouch(false);
        // Re-enables just the close button after all the others have been switched off.
        closeBtn.enabled = true;
       
    }

    public void setBtnTouch(bool value)
    {
        for (int i = 0; i < btnList.Count; i++)
        {
            // Setting enabled blocks clicks without touching the interactable flag that
            // BtnClickHandler uses for the selected tab.
            btnList[i].enabled = value;
        }

        equipBtn1.enabled = value;
        equipBtn2.enabled = value;
        equipBtn3.enabled = value;
        equipBtn4.enabled = value;
        arrangementBtn.enabled = value;
        closeBtn.enabled = value;
    }
}
