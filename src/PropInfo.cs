/*
 * Shows one selectable item row in a pre-match item picker. SetInfo binds a BagData entry and the
 * owning ChoseProp. The add button calls AddProp, which checks the picker's slot limit and the
 * chosen count of this item, then lowers the shown number and passes the item to ChoseProp.
 */
using torvatra;
using UnityEngine;
using UnityEngine.UI;


public class PropInfo : MonoBehaviour {
    public Image icon;
    public Text quantity;
    public Text name;
    public Text tip;
    public Button addProp;
    public BagData prop;
    ChoseProp choseProp;
	// Use this for initialization
	void Start () {
        addProp.onClick.AddListener(() => { AddProp(); });
    }
	public void SetInfo(BagData gd, ChoseProp cp,bool IsTopThree = false)
    {
        prop = gd;
        choseProp = cp;
        icon.overrideSprite = IconManager.Instance.LoadIcon("Icon_01", prop.goodsData.itemID.ToString());
        if (!IsTopThree)
        {
            quantity.text = prop.goodsData.number.ToString();
        }
        else {
            // With IsTopThree the shown count is one less than the count owned, e.g. 3 owned shows
            // 2.
            quantity.text = (prop.goodsData.number- 1).ToString();
        }
        name.text = prop.templateInfo.name;
        tip.text = prop.templateInfo.desc;
        // At guide point 3010 the full owned count overrides the value set above.
        if (NoviceGuideManager.Instance.getCurrentPoint() == 3010)
        {
            quantity.text = prop.goodsData.number.ToString();
        }
    }

    public void AddProp()
    {
        // The picker counts as full only when chosedProp.Count exactly equals
        // MyTeam.BringOwnItmeNum.
        if (choseProp.chosedProp.Count == MyTeam.BringOwnItmeNum)
        {
            MoveTextManager.Instance.Add2DText(new Vector2(0, 0), "道具已满", MoveTextManager.Instance.defaultColor, 0.5f);
            return;
        }
        if (CheckCanAdd())
        {
            // Decrements the label by parsing it, so the label must hold an integer.
            quantity.text = (int.Parse(quantity.text) - 1).ToString();
            choseProp.AddProp(prop, true);
        }
        else
        {
            MoveTextManager.Instance.Add2DText(new Vector2(0, 0), "背包道具不足", MoveTextManager.Instance.defaultColor, 0.5f);
        }
        if (NoviceGuideManager.Instance.getCurrentPoint() == 3010)
        {
            NoviceGuideManager.Instance.guide();
            choseProp.guideClosePropUI();
            this.addProp.enabled = false;
        }
    }
    /// <summary>
    /// Counts chosen entries with the same itemID and allows an add only while that count is below
    /// the owned number, e.g. 2 owned and 2 chosen returns false.
    /// </summary>
    bool CheckCanAdd() {
        int num = 0;
        foreach (var p in choseProp.chosedProp) {
            if (prop.goodsData.itemID == p.goodsData.itemID)
            {
                num++;
            }
        }

        if (num < prop.goodsData.number)
            return true;
        return false;
    }
}
