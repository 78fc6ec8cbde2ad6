/*
 * Fills the local player's left panel with name, level and four stats from DmRuntimeData, and
 * shows the items in four equipment slots. It listens for wear and remove equip events to redraw
 * the icons and detaches them on destroy. Clicking a shown icon stores the slot's bag data on
 * BagManager and opens a tip that reads it.
 */
using UnityEngine;
using UnityEngine.UI;
using ValnoZa;

public class PlayerInfoLeftPanelUI : MonoBehaviour {


    public Transform TipPrefab;
    public Text nameText;
    public Text lvText;

    public Image icon1;
    public Image icon2;
    public Image icon3;
    public Image icon4;

    public Text hpText;
    public Text intelligenceText;
    public Text charmText;
    public Text luckyText;

    // Use this for initialization
    void Start () {
        updateUI();
        updateIconUI();
        // Icons are redrawn on every wear or remove event while this panel exists.
        EventMgr.Instance.AddListener((int)ValnoZa.CommonEventType.COMMONEVENTTYPE_WEAR_EQUIP, this, eventUpdateEquip);
        EventMgr.Instance.AddListener((int)ValnoZa.CommonEventType.COMMONEVENTTYPE_REMOVE_EQUIP, this, eventUpdateEquip);
    }
	
	public void updateUI()
    {
        // Name and level come from helper getters, and the four stats come from the basic actor
        // data.
        nameText.text = DmRuntimeData.Instance.GetActorName();
        lvText.text = "等级:" + DmRuntimeData.Instance.GetActorLevel();
        hpText.text = "<color=#003B6D>体力: </color>" + DmRuntimeData.Instance.getActorBasicData().energy;
        intelligenceText.text = "<color=#003B6D>智力: </color>" + DmRuntimeData.Instance.getActorBasicData().intelligence;
        charmText.text = "<color=#003B6D>魅力: </color>" + DmRuntimeData.Instance.getActorBasicData().charm;
        luckyText.text = "<color=#003B6D>幸运: </color>" + DmRuntimeData.Instance.getActorBasicData().lucky;
    }

    public void updateIconUI()
    {
        icon1.gameObject.SetActive(false);
        icon1.gameObject.SetActive(false);
        icon2.gameObject.SetActive(false);
        icon3.gameObject.SetActive(false);
        icon4.gameObject.SetActive(false);

        // Slots are keyed from Type_Head: i runs 1 to 4, reading slots Type_Head+1 to Type_Head+4
        // for icon1 to icon4. An item id of 0 or less leaves that slot's icon hidden.
        for (int i = 1; i < 5; ++i)
        {
            if (EquipManager.Instance.equitDic[(int)EquipType.Type_Head + i].goodsData.itemID > 0)
            {
                if (i == 1)
                {
                    icon1.gameObject.SetActive(true);
                    icon1.sprite = IconManager.Instance.LoadIcon("Icon_01", EquipManager.Instance.equitDic[(int)EquipType.Type_Head + 1].goodsData.itemID.ToString());
                }
                else if (i == 2)
                {
                    icon2.gameObject.SetActive(true);
                    icon2.sprite = IconManager.Instance.LoadIcon("Icon_01", EquipManager.Instance.equitDic[(int)EquipType.Type_Head + 2].goodsData.itemID.ToString());
                }
                else if (i == 3)
                {
                    icon3.gameObject.SetActive(true);
                    icon3.sprite = IconManager.Instance.LoadIcon("Icon_01", EquipManager.Instance.equitDic[(int)EquipType.Type_Head + 3].goodsData.itemID.ToString());
                }
                else if (i == 4)
                {
                    icon4.gameObject.SetActive(true);
                    icon4.sprite = IconManager.Instance.LoadIcon("Icon_01", EquipManager.Instance.equitDic[(int)EquipType.Type_Head + 4].goodsData.itemID.ToString());
                }
            }
        }
    }
    /// <summary>
    /// Equipment changes only redraw the icons; the name, level and stat labels keep their Start
    /// values.
    /// </summary>
    public void eventUpdateEquip(ValnoZa.IEvent evt)
    {
        updateIconUI();
    }

    public void iconClick1()
    {
        if (icon1.gameObject.activeSelf)
        {
            // The icons pass 0 to 3 and ClickHandler adds 1, so icon1 reads Type_Head+1, the same
            // slot updateIconUI drew it from.
            ClickHandler(0);
        }
    }

    public void iconClick2()
    {
        if (icon2.gameObject.activeSelf)
        {
            ClickHandler(1);
        }
    }

    public void iconClick3()
    {
        if (icon3.gameObject.activeSelf)
        {
            ClickHandler(2);
        }
    }

    public void iconClick4()
    {
        if (icon4.gameObject.activeSelf)
        {
            ClickHandler(3);
        }
    }

    public void ClickHandler(int index)
    {
        BagData data = EquipManager.Instance.equitDic[(int)EquipType.Type_Head + 1 + index];
        if (data == null)
        {
            return;
        }

        // currentTipData must be set before SetData, because PlayerInfoTipUI reads it from
        // BagManager rather than from its argument.
        BagManager.Instance.currentTipData = data;
        Transform tip = GameObject.Instantiate(TipPrefab);
        tip.SetParent(transform, false);
        tip.GetComponent<PlayerInfoTipUI>().SetData(data);
    }

    void OnDestroy()
    {
        // Detaching both listeners stops the event manager from calling into a destroyed panel.
        EventMgr.Instance.DetachListener((int)ValnoZa.CommonEventType.COMMONEVENTTYPE_WEAR_EQUIP, this, eventUpdateEquip);
        EventMgr.Instance.DetachListener((int)ValnoZa.CommonEventType.COMMONEVENTTYPE_REMOVE_EQUIP, this, eventUpdateEquip);
    }
}
