/*
 * Fills the left panel shown when viewing another player, reading the profile PlayInforManager
 * stored from the last look-up reply. Start writes the name, level and four stats. It then places
 * equipped goods into four icon slots by their template sub-type and keeps each slot's template.
 * Clicking a shown icon spawns a tip prefab under this panel and hands it that template.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using torvatra;
using rallavio;

public class OtherPlayerInfoLeftPanel : MonoBehaviour {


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


    /// <summary>
    /// These are the templates behind icon1 to icon4. Each is set only when a matching item is
    /// found and is not cleared when the icons are hidden again.
    /// </summary>
    private STATIC_ITEM_INFO ItemOne;
    private STATIC_ITEM_INFO ItemTwo;
    private STATIC_ITEM_INFO ItemThree;
    private STATIC_ITEM_INFO ItemFour;

    // Use this for initialization
    void Start () {
        
        UpdateUI();
        UpdateIconUI();
    }

    public void UpdateUI()
    {
        FriendDetailInfo data = PlayInforManager.Instance.PlayerDetailInfo;
        nameText.text = data.ActorBasicData.szNickName;
        lvText.text = "等级:" + data.ActorBasicData.level;
        // The stamina line shows the viewed player's energy, as the player's own panel does.
        hpText.text = "<color=#003B6D>体力: </color>" + data.ActorBasicData.Energy;
        intelligenceText.text = "<color=#003B6D>智力: </color>" +data.ActorBasicData.Intelligence;
        charmText.text = "<color=#003B6D>魅力: </color>" + data.ActorBasicData.Charm;
        luckyText.text = "<color=#003B6D>幸运: </color>" + data.ActorBasicData.Lucky;
    }

    public void UpdateIconUI()
    {
        icon1.gameObject.SetActive(false);
        icon2.gameObject.SetActive(false);
        icon3.gameObject.SetActive(false);
        icon4.gameObject.SetActive(false);

        // An item goes to the slot matching its sub-type 1 to 4. Goods with no template or another
        // sub-type are left out, and a later item of the same sub-type replaces the earlier one,
        // so goods with sub-types 2 and 2 leave icon2 showing the second.
        List<ClientGoodsData> list = PlayInforManager.Instance.PlayerDetailInfo.EquipData.GoodsList;
        for (int i = 0; i < list.Count; ++i)
        {
            STATIC_ITEM_INFO info = BagManager.Instance.GetTemplateInfoById(list[i].GoodsID);
            if (info == null)
            {
                continue;
            }

            if (info.subType == 1)
            {
                ItemOne = info;
                icon1.gameObject.SetActive(true);
                icon1.sprite = IconManager.Instance.LoadIcon("Icon_01", list[i].GoodsID.ToString());
            }
            else if (info.subType == 2)
            {
                ItemTwo = info;
                icon2.gameObject.SetActive(true);
                icon2.sprite = IconManager.Instance.LoadIcon("Icon_01", list[i].GoodsID.ToString());
            }
            else if (info.subType == 3)
            {
                ItemThree = info;
                icon3.gameObject.SetActive(true);
                icon3.sprite = IconManager.Instance.LoadIcon("Icon_01", list[i].GoodsID.ToString());
            }
            else if(info.subType == 4)
            {
                ItemFour = info;
                icon4.gameObject.SetActive(true);
                icon4.sprite = IconManager.Instance.LoadIcon("Icon_01", list[i].GoodsID.ToString());
            }
        }
    }
    
    public void iconClick1()
    {
        // The visibility check keeps a click on a hidden slot from opening a tip for a template
        // left over from an earlier fill.
        if (icon1.gameObject.activeSelf)
        {
            ClickHandler(ItemOne);
        }
        
    }

    public void iconClick2()
    {
        if (icon2.gameObject.activeSelf)
        {
            ClickHandler(ItemTwo);
        }
    }

    public void iconClick3()
    {
        if (icon3.gameObject.activeSelf)
        {
            ClickHandler(ItemThree);
        }
    }

    public void iconClick4()
    {
        if (icon4.gameObject.activeSelf)
        {
            ClickHandler(ItemFour);
        }
    }

    public void ClickHandler(STATIC_ITEM_INFO data)
    {
        if (data == null)
        {
            return;
        }

        // The tip is parented without keeping its world position so it lays out inside this panel;
        // PlayerInfoTipOtherUI removes itself on the next mouse press.
        Transform tip = Instantiate(TipPrefab);
        tip.SetParent(transform, false);
        tip.GetComponent<PlayerInfoTipOtherUI>().SetData(data);
    }
}
