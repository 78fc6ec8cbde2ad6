/*
 * Runs the item-selection panel where bag items of type 3 are chosen to bring into a match.
 * updateData builds one empty slot per MyTeam.BringOwnItmeNum and one PropInfo row per bag item
 * whose itemID is not 301010. The chosen items live in chosedProp, which is the same list object
 * as GameLobbyState.Instance.chosedProp. OnEnable reads that list and ChoseOver writes it back.
 * AddProp puts an item into the first free slot, and RemoveProp takes it out, rebuilds the slots
 * and gives the row back one unit. While the guide is at point 3010 most controls are locked.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using System;

public class ChoseProp : MonoBehaviour
{
    public List<BagData> allProp = new List<BagData>();
    public Transform allPropParent;
    public Transform ChoosePropParent;
    public Transform scrollContentView;
    public List<BagData> chosedProp;
    private List<Transform> chosedPropP;

    public MyTeamUI myTeamUI;

    public Button closeBtn;


    /// <summary>
    /// Bag items with this itemID are left out of both updateData and GetAllProp.
    /// </summary>
    private int PropFilter = 301010;

    void Awake()
    {
        closeBtn.onClick.AddListener(() =>
        {
            ChoseOver();
        });


        // updateData runs in Awake, which Unity calls before OnEnable. So chosedPropP exists by
        // the time RefreshLeftPanel uses it.
        updateData();
    }


    void Start()
    {
       
    }

    public void updateData()
    {
        List<BagData> prop = BagManager.Instance.GetBagDataListByType(3);

        // If the bag has no type-3 items at guide point 3010, one item is added through
        // addItemByGuide and the list is read again, so the guide has something to select.
        if (prop.Count < 1 && NoviceGuideManager.Instance.getCurrentPoint() == 3010)
        {
            BagManager.Instance.addItemByGuide(301001, 3, 10993409434);
            prop = BagManager.Instance.GetBagDataListByType(3);

        }

        GameObject aa = AssetLoader.Instance.purePrefab("Prefabs/ModulePrefabs/GameLobbyModule/ChooseProp");
        chosedPropP = new List<Transform>();
        // These slots are where chosen items show. RefreshLeftPanel and AddProp use child 0 of
        // each slot as its item icon.
        for (int i = 0; i < MyTeam.BringOwnItmeNum; i++)
        {
            GameObject temp = GameObject.Instantiate(aa);
            temp.transform.SetParent(ChoosePropParent);
            temp.transform.localScale = allPropParent.localScale;

            temp.GetComponent<RectTransform>().anchoredPosition = Vector2.zero;
            chosedPropP.Add(temp.transform);
        }

        GameObject bb;
        bb = AssetLoader.Instance.purePrefab("Prefabs/ModulePrefabs/GameLobbyModule/PropInfo");

        int i1 = 0;
        foreach (var item in prop)
        {

            
            if (item.goodsData.itemID !=PropFilter)
            {
                allProp.Add(item);

                GameObject temp = GameObject.Instantiate(bb);
                // The first three listed items (i1 at 0, 1 or 2) get SetInfo with a third argument
                // of true, and later ones get it without.
                if (i1 > 2)
                {
                    temp.GetComponent<PropInfo>().SetInfo(item, this);
                }
                else
                {
                    temp.GetComponent<PropInfo>().SetInfo(item, this, true);
                }
                
                temp.transform.SetParent(allPropParent);
                temp.transform.localScale = allPropParent.localScale;

                temp.GetComponent<RectTransform>().anchoredPosition = Vector2.zero;
                i1++;
                // i1 is increased before this check. So at point 3010 the first row keeps addProp
                // enabled (i1 is 1), and every later row has it turned off (i1 is 2 or more).
                if (NoviceGuideManager.Instance.getCurrentPoint() == 3010)
                {
                    if (i1 > 1)
                    {
                        temp.GetComponent<PropInfo>().addProp.enabled = false;
                    }
                }
            }

            
        }
        // At guide point 3010 the close button and scrolling are off. guideClosePropUI turns the
        // close button back on.
        if (NoviceGuideManager.Instance.getCurrentPoint() == 3010)
        {
            closeBtn.enabled = false;
            scrollContentView.GetComponent<ScrollRect>().enabled = false;
        }
    }

    void OnEnable()
    {
        // This shares the list object instead of copying it, so adding or removing here changes
        // GameLobbyState's list at once.
        chosedProp = GameLobbyState.Instance.chosedProp;
        RefreshLeftPanel();
    }


    /// <summary>
    /// Applies the same itemID filter as updateData but returns a new list. It builds no UI and
    /// adds no guide item.
    /// </summary>
    public List<BagData> GetAllProp()
    {
        List<BagData> prop = new List<BagData>();
        List<BagData> item = BagManager.Instance.GetBagDataListByType(3);
        foreach (var bag in item)
        {
            if (bag.goodsData.itemID != PropFilter)
            {
                prop.Add(bag);
            }
        }
        return prop;
    }

    public void ChoseOver()
    {
        // Closing does nothing at point 3010. At point 3011 it also moves the guide on and tells
        // myTeamUI, then saves and shows the items like any other close.
        if (NoviceGuideManager.Instance.getCurrentPoint() == 3010)
        {
            return;
        }
        if (NoviceGuideManager.Instance.getCurrentPoint() == 3011)
        {
            NoviceGuideManager.Instance.guide();
            myTeamUI.guideStartGame();
        }
        GameLobbyState.Instance.chosedProp = chosedProp;
        myTeamUI.ShowProp();
    }


    /// <summary>
    /// 将道具放入一起
    /// </summary>
    public void AddProp(BagData prop, bool IsOnlyAdd = true)
    {
        // When IsOnlyAdd is false, this is the refresh path. The item is already in chosedProp,
        // and RefreshLeftPanel attaches the remove listener itself, so neither is done here.
        if (IsOnlyAdd)
        {
            chosedProp.Add(prop);
        }

        // Slots are checked in order. The first one whose icon child is not active in the
        // hierarchy gets the item, and the loop stops. If every slot is showing, the item is only
        // added to chosedProp.
        foreach (var item in chosedPropP)
        {
            Transform temp = item.GetChild(0);
            if (temp.gameObject.activeInHierarchy)
            { //什么事不用干
            }
            else
            {
                temp.gameObject.SetActive(true);
                temp.GetComponent<PropLeft>().info = prop;
                temp.GetComponent<Image>().overrideSprite = IconManager.Instance.LoadIcon("Icon_01", prop.goodsData.itemID.ToString());
                if (IsOnlyAdd)
                {
                    temp.GetComponent<Button>().
                        onClick.AddListener(
                        delegate ()
                        {
                            RemoveProp(prop);
                        }
                        );
                }
                
                break;
            }
        }

    }

    //绑定到按钮上的
    void RemoveProp(BagData prop)
    {
        // Removal is blocked at guide point 3010.
        if (NoviceGuideManager.Instance.getCurrentPoint() == 3010)
        {
            return;
        }

        // Remove takes out the first equal entry. The slots are then rebuilt, so the remaining
        // items move up to fill the gap.
        chosedProp.Remove(prop);
        RefreshLeftPanel();
        PropInfo[] all = allPropParent.GetComponentsInChildren<PropInfo>();
        foreach (var item in all)
        {
            if (item.prop.Equals(prop))
            {
                // The quantity label is treated as an integer and raised by one, for example "3"
                // becomes "4". int.Parse throws if the text is not a number.
                item.quantity.text = (int.Parse(item.quantity.text) + 1).ToString();
            }
        }
    }

    /// <summary>
    /// Clears every slot's listeners and hides its icon. Then it adds each chosen item again in
    /// list order, so item i lands in slot i. This relies on chosedProp having no more entries than
    /// there are slots.
    /// </summary>
    void RefreshLeftPanel()
    {
        foreach (var item in chosedPropP)
        {
            Transform temp = item.GetChild(0);
            temp.GetComponent<Button>().onClick.RemoveAllListeners();
            temp.gameObject.SetActive(false);
        }

        if (chosedProp.Count>0)
        {

            foreach (var item in chosedProp)
            {
           
                AddProp(item,false);
            }
            
            for (int i = 0; i < chosedProp.Count; i++)
            {       
                    // GetComponentInChildren skips inactive objects by default. AddProp has just
                    // activated this slot's icon, so its PropLeft is found.
                    BagData bg= chosedPropP[i].GetComponentInChildren<PropLeft>().info;
                    // bg is declared inside the loop body, so each delegate captures its own item,
                    // not the last one.
                    chosedPropP[i].GetComponentInChildren<Button>().
                     onClick.AddListener(
                            delegate ()
                            {
                                RemoveProp(bg);
                            }
                            );     
            }
        }
    }

    public void guideClosePropUI()
    {
        closeBtn.enabled = true;
    }

}
