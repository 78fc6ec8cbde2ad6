/*
 * Drives a task window with three tabs (main, daily, achievement) and an award popup. Start
 * registers two money-refresh listeners and stores this instance on TaskManager. It then builds
 * the main tab and may schedule a novice-guide step. Each tab handler writes the tab index into
 * TaskManager._indexContent before rebuilding the rows, and createScrollItem reads that shared
 * index. showAward fills up to three fixed popup slots from an award list. OnDestroy removes both
 * listeners and clears the TaskManager reference.
 */
using UnityEngine;
using ValnoZa;
using UnityEngine.UI;
using System.Collections.Generic;

public class TaskUI : MonoBehaviour
{
    public Toggle mainTaskToggle;
    public Toggle dailyTaskToggle;
    public Toggle achieveTaskToggle;
    public Button closeBt;
    public GameObject main_achievePanel;
    public Transform mainGridScroll;
    public GameObject itemScroll;
    public Slider taskSlider;
    public Text coinCount;
    public Text diamondCount;
    public Text livenessCount;

    public GameObject _taskAwardUI;
    public GameObject _itemcell1;
    public GameObject _itemcell2;
    public GameObject _itemcell3;
    public Image _icon1;
    public Image _icon2;
    public Image _icon3;
    public Text _num1;
    public Text _num2;
    public Text _num3;
    public Text _name1;
    public Text _name2;
    public Text _name3;

    public Image redPoint1;
    public Image redPoint2;
    public Image redPoint3;
    public Text redPointText1;
    public Text redPointText2;
    public Text redPointText3;
    public Image redPointImage1;
    public Image redPointImage2;
    public Image redPointImage3;
    void Start()
    {
        EventMgr.Instance.AddListener(101, this, evenHandlerData);
        // customEvent is accessed through the class, so it holds this handler until OnDestroy
        // removes it; without that removal it would keep calling into a destroyed window.
        CustomEventHandler.customEvent += RefreshMoney;
        TaskManager.Instance.taskUI = this;
        // Builds the list only if the main toggle is already on; otherwise nothing is shown until
        // a tab handler runs.
        onClickMain();
        RefreshMoney();
		if(NoviceGuideManager.Instance.getCurrentPoint ()==3001)
		{
			// Invoke finds the method by its name string, so renaming guide would silently stop
			// this step.
			Invoke("guide",0.5f);
		}
        _taskAwardUI.SetActive(false);
        TaskManager.Instance.updateRedPoint();
    }
	private void guide()
	{
		NoviceGuideManager.Instance.guideByPoint (3002);
	}
    void evenHandlerData(IEvent ievent)
    {
        RefreshMoney();
    }


    public void close()
    {
        AudioManager.Instance.playMusicByID(34);
        MoveJoystickController.Instance.EnableMoveJoystick(true);
        MoveJoystickController.Instance.EnableCameraController(true);
        UIManager.Instance.pop();
    }

    public void onClickMain()
    {
        // Each tab handler does nothing unless its own toggle is on, so a call made while the
        // toggle is off never rebuilds the list.
        if (mainTaskToggle.isOn == false)
        {
            return;
        }
        TaskManager.Instance._indexContent = 0;
        updateScrollView();
    }

    public void onClickDaily()
    {
        if (dailyTaskToggle.isOn == false)
        {
            return;
        }
        TaskManager.Instance._indexContent = 1;
        updateScrollView();
    }
    public void onClickAchieve()
    {
        if (achieveTaskToggle.isOn == false)
        {
            return;
        }
        TaskManager.Instance._indexContent = 2;
        updateScrollView();
    }

    private void RefreshMoney()
    {
        coinCount.text = DmRuntimeData.Instance.getActorBasicData().gold.ToString();
        diamondCount.text = DmRuntimeData.Instance.getActorBasicData().ticket.ToString();
        livenessCount.text = DmRuntimeData.Instance.getActorBasicData().liveness.ToString();
    }
    public void updateScrollView()
    {

        createScrollItem();
    }

    public void createScrollItem()
    {
        // Destroy is deferred to the end of the frame, so the old rows are still children while
        // the new ones are appended.
        foreach (Transform child in mainGridScroll)
        {
            Destroy(child.gameObject);
        }

        List<torvatra.ClientTaskInfo> list = TaskManager.Instance.getTaskShowList(TaskManager.Instance._indexContent);
        for (int i = 0; i < list.Count; ++i)
        {
            GameObject itemS = Instantiate(itemScroll) as GameObject;
            itemS.transform.SetParent(mainGridScroll, false);
            // The row is named from the task object's ToString.
            itemS.name = list[i] + "";
            itemS.transform.localPosition = Vector3.zero;
            itemS.transform.localScale = Vector3.one;
            itemS.SetActive(true);
            itemS.GetComponent<TeskScrollItem>().updateData(list[i]);
            // During guide points 3001 to 3003, only the first row's button can be clicked. For
            // example, at 3002 with 4 tasks, rows 1 to 3 are disabled. At other points the buttons
            // keep the state updateData left.
            if (NoviceGuideManager.Instance.getCurrentPoint()==3001||NoviceGuideManager.Instance.getCurrentPoint()==3002||NoviceGuideManager.Instance.getCurrentPoint()==3003)
            {
                if(i==0)
                {
                    itemS.GetComponent<TeskScrollItem>().taskBt.enabled = true;
                }
                else
                {
                    itemS.GetComponent<TeskScrollItem>().taskBt.enabled = false;
                }
            }
        }
    }

    public void updateUI()
    {
        // The casts make this float division: 3 claimed of 6 daily tasks gives 0.5, where integer
        // division would give 0. With no daily tasks, the result is NaN or infinity.
        taskSlider.value =(float)TaskManager.Instance.HasAward/(float)TaskManager.Instance.getTaskShowList(1).Count;

    }
    void OnDestroy()
    {
        EventMgr.Instance.DetachListener(101, this, evenHandlerData);
        CustomEventHandler.customEvent -= RefreshMoney;
        TaskManager.Instance.taskUI = null;
    }

    public void closeAllBtn()
    {
        // Locks the whole window: the tabs, the close button and scrolling.
        mainTaskToggle.enabled = false;
        dailyTaskToggle.enabled = false;
        achieveTaskToggle.enabled = false;
		closeBt.enabled = false;
        main_achievePanel.GetComponent<ScrollRect>().enabled = false;
    }

    public void closeTaskAwardUI()
    {
        _taskAwardUI.SetActive(false);
		// Closing the popup at guide point 3002 advances the guide to 3003.
		if(NoviceGuideManager.Instance.getCurrentPoint ()==3002)
		{
			NoviceGuideManager.Instance.guideByPoint(3003);
		}
    }
    public void showAward(List<rallavio.AWARD_GROUP_CONFIG> listAward)
    {
        _taskAwardUI.SetActive(true);
        // All three slots are hidden first, so an award list of one entry shows only the first
        // slot.
        _itemcell1.SetActive(false);
        _itemcell2.SetActive(false);
        _itemcell3.SetActive(false);
        _name1.gameObject.SetActive(false);
        _name2.gameObject.SetActive(false);
        _name3.gameObject.SetActive(false);
        for (int i = 0; i < listAward.Count; ++i)
        {
            Text tmpNum;
            Image tmpIcon;
            Text tmpText;
            if (i == 0)
            {
                _name1.gameObject.SetActive(true);
                _itemcell1.SetActive(true);
                tmpNum = _num1;
                tmpIcon = _icon1;
                tmpText = _name1;
            }
            else if (i == 1)
            {
                _itemcell2.SetActive(true);
                _name2.gameObject.SetActive(true);
                tmpNum = _num2;
                tmpIcon = _icon2;
                tmpText = _name2;
            }
            else if (i == 2)
            {
                _name3.gameObject.SetActive(true);
                _itemcell3.SetActive(true);
                tmpNum = _num3;
                tmpIcon = _icon3;
                tmpText = _name3;
            }
            else
            {
                // Awards after the third are skipped; there are only three slots.
                continue;
            }
            // Currency-like types (1–4, 10–14, 16–18) use a fixed icon and label, with param1 as
            // the amount.
            if(listAward[i].award_type==1)
            {
                tmpIcon.sprite = IconManager.Instance.LoadIcon("Icon_01", "awardIcon_01");
                tmpNum.text = listAward[i].param1.ToString();
                tmpText.text = "金币";
            }
            else if(listAward[i].award_type==2)
            {
                tmpIcon.sprite = IconManager.Instance.LoadIcon("Icon_01", "awardIcon_02");
                tmpNum.text = listAward[i].param1.ToString();
                tmpText.text = "经验";
            }
            else if (listAward[i].award_type == 3)
            {
                tmpIcon.sprite = IconManager.Instance.LoadIcon("Icon_01", "awardIcon_03");
                tmpNum.text = listAward[i].param1.ToString();
                tmpText.text = "活跃度";
            }
            else if (listAward[i].award_type == 4)
            {
                tmpIcon.sprite = IconManager.Instance.LoadIcon("Icon_01", "awardIcon_04");
                tmpNum.text = listAward[i].param1.ToString();
                tmpText.text = "知识点";
            }
            else if (listAward[i].award_type == 5)
            {
                // Item-like types (5–9, 15) load the icon named by the id in param1 and show
                // param2 as the count. For example, param1 1001 and param2 3 show icon "1001" with
                // "3". The name is set only when the bag holds that id; otherwise the slot keeps
                // its previous text.
                tmpIcon.sprite = IconManager.Instance.LoadIcon("Icon_01", listAward[i].param1.ToString());
                tmpNum.text = listAward[i].param2.ToString();
                BagData data = BagManager.Instance.GetBagDataById(listAward[i].param1);
                if (data!=null)
                {
                    tmpText.text = data.templateInfo.name;
                }
            }
            else if (listAward[i].award_type == 6)
            {
                tmpIcon.sprite = IconManager.Instance.LoadIcon("Icon_01", listAward[i].param1.ToString());
                tmpNum.text = listAward[i].param2.ToString();
                BagData data = BagManager.Instance.GetBagDataById(listAward[i].param1);
                if (data != null)
                {
                    tmpText.text = data.templateInfo.name;
                }
            }
            else if (listAward[i].award_type == 7)
            {
                tmpIcon.sprite = IconManager.Instance.LoadIcon("Icon_01", listAward[i].param1.ToString());
                tmpNum.text = listAward[i].param2.ToString();
                BagData data = BagManager.Instance.GetBagDataById(listAward[i].param1);
                if (data != null)
                {
                    tmpText.text = data.templateInfo.name;
                }
            }
            else if (listAward[i].award_type == 8)
            {
                tmpIcon.sprite = IconManager.Instance.LoadIcon("Icon_01", listAward[i].param1.ToString());
                tmpNum.text = listAward[i].param2.ToString();
                BagData data = BagManager.Instance.GetBagDataById(listAward[i].param1);
                if (data != null)
                {
                    tmpText.text = data.templateInfo.name;
                }
            }
            else if (listAward[i].award_type == 9)
            {
                tmpIcon.sprite = IconManager.Instance.LoadIcon("Icon_01", listAward[i].param1.ToString());
                tmpNum.text = listAward[i].param2.ToString();
                BagData data = BagManager.Instance.GetBagDataById(listAward[i].param1);
                if (data != null)
                {
                    tmpText.text = data.templateInfo.name;
                }
            }
            else if (listAward[i].award_type == 10)
            {
                tmpIcon.sprite = IconManager.Instance.LoadIcon("Icon_01", "awardIcon_99");
                tmpNum.text = listAward[i].param1.ToString();
                tmpText.text = "积分";
            }
            else if (listAward[i].award_type == 11)
            {
                tmpIcon.sprite = IconManager.Instance.LoadIcon("Icon_01", "awardIcon_99");
                tmpNum.text = listAward[i].param1.ToString();
                tmpText.text = "称号";
            }
            else if (listAward[i].award_type == 12)
            {
                tmpIcon.sprite = IconManager.Instance.LoadIcon("Icon_01", "awardIcon_12");
                tmpNum.text = listAward[i].param1.ToString();
                tmpText.text = "钻石";
            }
            else if (listAward[i].award_type == 13)
            {
                tmpIcon.sprite = IconManager.Instance.LoadIcon("Icon_01", "awardIcon_99");
                tmpNum.text = listAward[i].param1.ToString();
                tmpText.text = "贡献点";
            }
            else if (listAward[i].award_type == 14)
            {
                tmpIcon.sprite = IconManager.Instance.LoadIcon("Icon_01", "awardIcon_14");
                tmpNum.text = listAward[i].param1.ToString();
                tmpText.text = "荣誉点";
            }
            else if (listAward[i].award_type == 15)
            {
                tmpIcon.sprite = IconManager.Instance.LoadIcon("Icon_01", listAward[i].param1.ToString());
                tmpNum.text = listAward[i].param2.ToString();
                BagData data = BagManager.Instance.GetBagDataById(listAward[i].param1);
                if (data != null)
                {
                    tmpText.text = data.templateInfo.name;
                }
            }
            else if (listAward[i].award_type == 16)
            {
                tmpIcon.sprite = IconManager.Instance.LoadIcon("Icon_01", "awardIcon_99");
                tmpNum.text = listAward[i].param1.ToString();
                tmpText.text = "繁荣度";
            }
            else if (listAward[i].award_type == 17)
            {
                tmpIcon.sprite = IconManager.Instance.LoadIcon("Icon_01", "awardIcon_17");
                tmpNum.text = listAward[i].param1.ToString();
                tmpText.text = "成就点";
            }
            else if (listAward[i].award_type == 18)
            {
                tmpIcon.sprite = IconManager.Instance.LoadIcon("Icon_01", "awardIcon_18");
                tmpNum.text = listAward[i].param1.ToString();
                tmpText.text = "体力";
            }
            
        }
    }
}
