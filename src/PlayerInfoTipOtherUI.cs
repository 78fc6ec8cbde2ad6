/*
 * Tip card for an item belonging to another player, filled from static item data and closed by the
 * next mouse press.
 */
using UnityEngine;
using UnityEngine.UI;
using rallavio;

public class PlayerInfoTipOtherUI : MonoBehaviour {

    public Image icon;
    public Text nameTxt;
    public Text typeTxt;
    public Text bindTxt; //绑定类型 
    public Text sellPriceTxt; //出售价格 
    public Text descTxt;
    public Text needLevelTxt;    //等级

    public void SetData(STATIC_ITEM_INFO itemData)
    {
        icon.sprite = IconManager.Instance.LoadIcon("Icon_01", itemData.id.ToString());
        nameTxt.text = itemData.name;
        // Types 1 to 5 get a name; any other type leaves the type label as it was.
        switch (itemData.type)
        {
            case 1:
                typeTxt.text = "建筑";
                break;
            case 2:
                typeTxt.text = "服饰";
                break;
            case 3:
                typeTxt.text = "技能道具";
                break;
            case 4:
                typeTxt.text = "功能道具";
                break;
            case 5:
                typeTxt.text = "碎片";
               
                break;
        }

        // BindType 0 reads as unbound, and any other value reads as bound.
        bindTxt.text = (itemData.BindType == 0 ? "未绑定" : "已绑定");
        sellPriceTxt.text = itemData.sellPrice.ToString();
        descTxt.text = itemData.desc;
        needLevelTxt.text = "需求等级：" + itemData.UseLevel + "级";
    }
    void Update()
    {
        // Any press anywhere, including on the tip itself, destroys it.
        if (Input.GetMouseButtonDown(0))
        {

            Destroy(gameObject);
            return;
        }
    }
}
