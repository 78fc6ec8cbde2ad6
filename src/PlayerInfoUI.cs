/*
 * Drives the character panel, which has four tabs: player info, skills, attributes and equipment.
 * Each tab handler returns unless its toggle is on; otherwise it shows one content object and
 * stores the tab index, 0 to 3, in PlayInforManager. Start registers the panel with
 * PlayInforManager and BagManager, subscribes to events 1501 and 1502, and builds 80 bag cells.
 * The equipment tab fills those cells with type-2 bag items in sorted order, and both events
 * re-run that tab. Novice-guide points 6010, 6020 and 6040 restrict or advance the tutorial
 * through this panel.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using System.Linq;
using torvatra;

public class PlayerInfoUI : MonoBehaviour {
	/// <summary>
	/// 背包数据预制体
	/// </summary>
	public Transform BagCellPrefab;
	/// <summary>
	/// 数据容器
	/// </summary>
	public Transform cellContentView;
	/// <summary>
	/// 背包详情预制体
	/// </summary>
	public Transform BagTipViewPrefab;

	private List<BagCell> _cellList;
	private List<BagData> _showDataList = new List<BagData>();

	public Button closeBtn;
	public Toggle playerInforToggle;
	public Toggle skillToggle;
	public Toggle attributeToggle;
	public Toggle equipToggle;
	public GameObject playerInfoContent;
	public GameObject skillContent;
	public GameObject attributeContent;
    public GameObject equipContent;
	public GameObject PlayerInfoLeftPanel;
    public GameObject skillScroll;
    void Start () {
		PlayInforManager.Instance._PlayerInfoUI = this;
		BagManager.Instance.parrentTranfrom = this.transform;
		BagManager.Instance.setIndexModle (1);
		// Both events go to eventUpdateEquip. They are detached in close and toHomeland, and OnDestroy only
		// clears the manager's reference to this panel.
		ValnoZa.EventMgr.Instance.AddListener (1501,this,eventUpdateEquip);
		ValnoZa.EventMgr.Instance.AddListener (1502,this,eventUpdateEquip);
		playerInfoContent.SetActive (true);
		skillContent.SetActive (false);
		attributeContent.SetActive (false);
        equipContent.SetActive (false);
		// The content objects are already set above, so the player info tab shows even when this
		// returns early because its toggle is off.
		this.onClickPlayerInfo ();
		// Must run before any equipment refresh, because updateContentView walks _cellList.
		this.InitView ();
        // At guide point 6010, only the skill toggle and the player info toggle stay usable, and
        // guide point 6020 starts half a second later.
        if (NoviceGuideManager.Instance.getCurrentPoint() == 6010)
        {
            Invoke("delayGuide", 0.5f);
            onlySkillBtn();
            playerInforToggle.enabled = true;
        }
        
	}
    void delayGuide()
    {
        NoviceGuideManager.Instance.guideByPoint(6020);
    }
	//玩家信息
	public void onClickPlayerInfo(){
		// Returns while the toggle is off, so only the tab being switched to changes the view; the
		// other handlers do the same.
		if (!playerInforToggle.isOn)
			return;
		playerInfoContent.SetActive (true);
		skillContent.SetActive (false);
		attributeContent.SetActive (false);
        equipContent.SetActive (false);
        PlayInforManager.Instance.indexContent = 0; 
        
	}
	//技能
	public void onClickSkill(){
		if (!skillToggle.isOn)
			return;
		playerInfoContent.SetActive (false);
		skillContent.SetActive (true);
		attributeContent.SetActive (false);
        equipContent.SetActive (false);
        PlayInforManager.Instance.indexContent = 1;
        if (NoviceGuideManager.Instance.getCurrentPoint() == 6020) 
        {
            // From guide point 6020 on, opening skills also locks the player info toggle.
            playerInforToggle.enabled = false;
        }
    }
	//属性
	public void onClickAttribute(){
		if (!attributeToggle.isOn)
			return;
		playerInfoContent.SetActive(false);
		skillContent.SetActive(false);
		attributeContent.SetActive (true);
        equipContent.SetActive (false);
        PlayInforManager.Instance.indexContent = 2;
    }
    //装备栏
    public void onClickEquip(){
		if (!equipToggle.isOn)
			return;
		playerInfoContent.SetActive(false);
		skillContent.SetActive(false);
		attributeContent.SetActive (false);
        equipContent.SetActive (true);
        PlayInforManager.Instance.indexContent = 3;
        // The equipment tab is the only one that reloads cell data whenever it is selected.
        updateContentView();
    }


    public void updateContentView()
    {
        // Does nothing unless the equipment tab (index 3) is current.
        if (PlayInforManager.Instance.indexContent == 3)
        {
            _showDataList.Clear();
            _showDataList.AddRange(BagManager.Instance.GetBagDataListByType(2));
            // Sorts by newItemIndex, highest first, then by template type, subType and id,
            // ascending. For example, an item with newItemIndex 2 comes before one with 0 whatever
            // their types.
            _showDataList = _showDataList.OrderByDescending(BagData => BagData.newItemIndex).ThenBy(BagData => BagData.templateInfo.type).ThenBy(BagData => BagData.templateInfo.subType).ThenBy(BagData => BagData.templateInfo.id).ToList();

            // Cells past the data count get null. With 30 items, cells 30 to 79 are cleared, and
            // items past the 80th are never shown.
            for (int i = 0; i < _cellList.Count; i++)
            {
                if (_showDataList.Count > i)
                {
                    _cellList[i].RefreshData(_showDataList[i]);
                }
                else
                {
                    _cellList[i].RefreshData(null);
                }

            }
        }

    }
    public void eventUpdateEquip(ValnoZa.IEvent evt)
    {
		// When BagManager's mode is 0, events are ignored; otherwise onClickEquip runs, and it
		// still returns unless the equipment toggle is on.
		if (BagManager.Instance._indexModle == 0) 
		{
			return;
		}
        onClickEquip();
    }
	public void close(){
        AudioManager.Instance.playMusicByID(34);
        ValnoZa.EventMgr.Instance.DetachListener (1501,this,eventUpdateEquip);
		ValnoZa.EventMgr.Instance.DetachListener (1502,this,eventUpdateEquip);
		BagManager.Instance.initNewIndex();
		MoveJoystickController.Instance.EnableMoveJoystick (true);
		MoveJoystickController.Instance.EnableCameraController (true);
        UIManager.Instance.pop ();
        // Closing at guide point 6040 advances the guide.
        if (NoviceGuideManager.Instance.getCurrentPoint() == 6040)
        {
            NoviceGuideManager.Instance.Point();
        }
	}
	private void InitView(){
		_cellList = new List<BagCell>();
		// The prefab is activated only while cloning, so copies start active, and is hidden again
		// afterwards.
		var cell = BagCellPrefab;


		cell.gameObject.SetActive(true);
		// The 80 cells are built once here; updateContentView only refills them.
		for (int i = 0; i != 80; i++)
		{
			var cell2 = Instantiate<Transform>(cell);
			cell2.SetParent(cellContentView, false);
			_cellList.Add(cell2.GetComponent<BagCell>());
			// Each cell is given its position, from 0 to 79.
			cell2.GetComponent<BagCell>().SetIndex(i);
		}
		cell.gameObject.SetActive(false);
	}

    void OnDestroy()
	{
		PlayInforManager.Instance._PlayerInfoUI = null;
	}
	public void toHomeland(){
        // Needs actor level 8 or higher; below that it shows a notice and leaves the listeners and
        // the panel as they are.
        if (DmRuntimeData.Instance.getActorBasicData().level < 8)
        {
            MoveTextManager.Instance.Add2DTextDefault("家园8级才开放！");
            return;
        }
        ValnoZa.EventMgr.Instance.DetachListener (1501,this,eventUpdateEquip);
		ValnoZa.EventMgr.Instance.DetachListener (1502,this,eventUpdateEquip);
        UIManager.Instance.pop ();
		GameStateManager.Instance.GotoState(GAME_STATE_TYPE.GameState_HomeLand);
	}

	public void setBtnTouch(bool value)
	{
		// Turns every interactive control on or off together, including the four left-panel icon
		// buttons and the skill scroll.
		closeBtn.enabled = value;
		playerInforToggle.enabled = value;
		skillToggle.enabled = value;
		attributeToggle.enabled = value;
		equipToggle.enabled = value;
        PlayerInfoLeftPanelUI playerInfoLeftPanel = PlayerInfoLeftPanel.GetComponent<PlayerInfoLeftPanelUI>();
        playerInfoLeftPanel.icon1.GetComponent<Button>().enabled = value;
        playerInfoLeftPanel.icon2.GetComponent<Button>().enabled = value;
        playerInfoLeftPanel.icon3.GetComponent<Button>().enabled = value;
        playerInfoLeftPanel.icon4.GetComponent<Button>().enabled = value;
        skillScroll.GetComponent<ScrollRect>().enabled = value;
    }

    public void onlySkillBtn()
    {
        // Locks everything, then reopens only the skill toggle; the skill scroll stays off.
        setBtnTouch(false);
        skillToggle.enabled = true;
        skillScroll.GetComponent<ScrollRect>().enabled = false;
    }
}
