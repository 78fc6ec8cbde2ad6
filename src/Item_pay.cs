/*
 * Shows one recharge package and reports clicks by package id. Init keeps the PayDataInfo and
 * fills the icon, the diamond amount, the price and an optional bonus line. OnMyClick raises
 * CustomEventHandler<int> with the package id, which PayUI subscribes to in order to start a
 * payment.
 */
using UnityEngine;
using UnityEngine.UI;

public class Item_pay : MonoBehaviour {
    public Image img_icon;
    public Text txt_pointZ;
    public Text txt_pointRmb;
    public Text txt_give;

    private torvatra.PayDataInfo myInfo;

    public void Init(torvatra.PayDataInfo info)
    {
        myInfo = info;
        img_icon.overrideSprite = ModuleIconManager.GetPayIconById(info.id);
        txt_pointZ.text = info.diamond + "钻石";
        // money is divided by 100 for display, so 600 shows as "6元礼包".
        txt_pointRmb.text = (info.money / 100) + "元礼包";
        // With no bonus, the line is emptied so a reused item shows no stale text.
        if (info.giveDiamond != 0)
        {
            txt_give.text = string.Format("额外赠送 <size=27>{0}</size> 钻石", info.giveDiamond);
        }
        else
        {
            txt_give.text = string.Empty;
        }
    }

    public void OnMyClick()
    {
        // The package id is the only data sent; the PayUI listener stores it and starts payment.
        CustomEventHandler<int>.ExecuteCustomEvent((int)myInfo.id);
    }
}
