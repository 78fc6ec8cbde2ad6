/*
 * Shows one equipment model per slot on a character and toggles a running effect. PutOn looks up
 * an item's template and, for equipment, keeps active only the item in that sub-type's list whose
 * EquipItemID matches. TakeOff resets that list to its items with ID 0, or hides all headwear.
 * Update shows effect_run only while the model's first child is active and layer 0 plays the run
 * state. Both Equip overloads put on every positive item ID.
 */
using UnityEngine;
using System.Collections.Generic;

public class Suit : MonoBehaviour
{
    [HeaderAttribute("头饰")]
    [SerializeField]
    private List<EquipItem> headwearList; 
    [HeaderAttribute("衣服")]
    [SerializeField]
    private List<EquipItem> bodyList;
    [HeaderAttribute("裤子（仅男孩）")]
    [SerializeField]
    private List<EquipItem> legList;
    [HeaderAttribute("鞋子")]
    [SerializeField]
    private List<EquipItem> shoeList;
    private Animator animator;
    private GameObject runeffect;
	/// <summary>
	/// Expects the Animator on the first child and a child named effect_run; the lists are filled
	/// in the Inspector.
	/// </summary>
	void Awake ()
    {
        animator = transform.GetChild(0).GetComponent<Animator>();
        runeffect = transform.FindChild("effect_run").gameObject;
	}
	
	void Update () 
    {
        // While the model's first child is inactive, the effect is turned off and the animator is
        // not checked.
        if (!transform.GetChild(0).GetChild(0).gameObject.activeSelf)
        {
            if (runeffect.activeSelf)
            {
                runeffect.SetActive(false);
            }
            return;
        }

        // Only layer 0 is checked; any state other than run turns the effect off.
        if (animator.GetCurrentAnimatorStateInfo(0).IsName("run"))
        {
            if (!runeffect.activeSelf)
            {
                runeffect.SetActive(true);
            }
        }
        else
        {
            if (runeffect.activeSelf)
            {
                runeffect.SetActive(false);
            }
        }
	}

    public void PutOn(int itemSuitID)
    {
        rallavio.STATIC_ITEM_INFO info = BagManager.Instance.GetTemplateInfoById(itemSuitID);
        // Non-equipment items change nothing, and sub-types without a case fall through the switch
        // untouched.
        if (info.type != (int)EquipType.EQUIP)
            return;

        switch (info.subType)
        {
            case (int)EquipSubType.EST_HEADWEAR:
                foreach (EquipItem item in headwearList)
                {
                    // Every other item in the list is hidden, so at most one shows per slot; an ID
                    // missing from the list hides them all.
                    item.gameObject.SetActive(item.EquipItemID == itemSuitID);
                }
                break;
            case (int)EquipSubType.EST_BODY:
                foreach (EquipItem item in bodyList)
                {
                    item.gameObject.SetActive(item.EquipItemID == itemSuitID);
                }
                break;
            case (int)EquipSubType.EST_LEG:
                foreach (EquipItem item in legList)
                {
                    item.gameObject.SetActive(item.EquipItemID == itemSuitID);
                }
                break;
            case (int)EquipSubType.EST_SHOE:
                foreach (EquipItem item in shoeList)
                {
                    item.gameObject.SetActive(item.EquipItemID == itemSuitID);
                }
                break;
        }
    }

    public void TakeOff(int itemSuitID)
    {
        // Only the template's sub-type is used, so the slot is cleared whichever item in it is
        // active.
        rallavio.STATIC_ITEM_INFO info = BagManager.Instance.GetTemplateInfoById(itemSuitID);
        if (info.type != (int)EquipType.EQUIP)
            return;

        switch (info.subType)
        {
            case (int)EquipSubType.EST_HEADWEAR:
                foreach (EquipItem item in headwearList)
                {
                    // Headwear has no ID 0 case, so taking it off hides every headwear item.
                    item.gameObject.SetActive(false);
                }
                break;
            case (int)EquipSubType.EST_BODY:
                foreach (EquipItem item in bodyList)
                {
                    // Items whose EquipItemID is 0 are shown in place of the removed one.
                    item.gameObject.SetActive(item.EquipItemID == 0);
                }
                break;
            case (int)EquipSubType.EST_LEG:
                foreach (EquipItem item in legList)
                {
                    item.gameObject.SetActive(item.EquipItemID == 0);
                }
                break;
            case (int)EquipSubType.EST_SHOE:
                foreach (EquipItem item in shoeList)
                {
                    item.gameObject.SetActive(item.EquipItemID == 0);
                }
                break;
        }
    }

    public void Equip()
    {
        // Zero and negative IDs are skipped; when two entries share a sub-type, the one put on
        // later replaces the earlier.
        foreach (var bagData in EquipManager.Instance.equitDic.Values)
        {
            int equipID = bagData.goodsData.itemID;
            if (equipID > 0)
                PutOn(equipID);
        }
    }

    /// <summary>
    /// Follows the same rules as the parameterless overload, in array order, so a later ID in the
    /// same sub-type wins.
    /// </summary>
    public void Equip(int[] equipList)
    {
        for (int i = 0; i < equipList.Length; i++)
        {
            int equipID = equipList[i];
            if (equipID > 0)
                PutOn(equipID);
        }
    }
}
