/*
 * Fills a container with one copied row per award, each showing the icon, amount and name that
 * ParseAwardInfo resolves, then plays a sound. Clicking destroys the whole panel. Currency-like
 * types use fixed icons and take param1 as the amount. Item-like types take param1 as the item ID
 * for the icon and name, and param2 as the amount. Unrecognised types get a fallback icon, an
 * empty name and zero.
 */
using UnityEngine;
using System.Collections.Generic;
using torvatra;
using UnityEngine.UI;

public class ShowAwardUI : MonoBehaviour 
{
    public GameObject tempItem;
    public Transform m_container;
    // Use this for initialization
    public void Init(List<ClientAwardInfo> clientAwardInfoList)
    {
        // An empty list adds no rows but still plays the sound; a null list throws.
        foreach (var item in clientAwardInfoList)
        {
            Transform t = Instantiate(tempItem).transform;
            // Activated so the row shows even if the template object is kept inactive.
            t.gameObject.SetActive(true);
            // SetParent keeps the world transform, so the scale is reset to one afterwards to undo
            // the container's scaling.
            t.SetParent(m_container);
            t.localScale = Vector3.one;
            string name;
            uint num;
            // Each row must have children named icon, num and name; a missing child makes Find
            // return null and the call throws.
            t.Find("icon").GetComponent<Image>().sprite = ParseAwardInfo(item, out name, out num);
            t.Find("num").GetComponent<Text>().text = num.ToString();
            t.Find("name").GetComponent<Text>().text = name.ToString();
        }
        //播放获得音效
        AudioManager.Instance.playMusicByID(71);
    }

    public void OnMyClick()
    {
        Object.Destroy(gameObject);
    }
    private Sprite ParseAwardInfo(ClientAwardInfo awardInfo, out string name, out uint num)
    {
        Sprite mySprite;
        if (awardInfo.type == ClientAwardInfo.enAwardType.enAwardType_Gold)
        {
            mySprite = IconManager.Instance.LoadIcon("Icon_01", "awardIcon_01");
            name = "金币";
            num = awardInfo.param1;
        }
        else if (awardInfo.type == ClientAwardInfo.enAwardType.enAwardType_Exp)
        {
            mySprite = IconManager.Instance.LoadIcon("Icon_01", "awardIcon_02");
            name = "经验值";
            num = awardInfo.param1;
        }
        else if (awardInfo.type == ClientAwardInfo.enAwardType.enAwardType_Vitality)
        {
            mySprite = IconManager.Instance.LoadIcon("Icon_01", "awardIcon_03");
            name = "活跃度";
            num = awardInfo.param1;
        }
        else if (awardInfo.type == ClientAwardInfo.enAwardType.enAwardType_Learning)
        {
            mySprite = IconManager.Instance.LoadIcon("Icon_01", "awardIcon_04");
            name = "学识点";
            num = awardInfo.param1;
        }
        else if (awardInfo.type == ClientAwardInfo.enAwardType.enAwardType_Diamond)
        {
            mySprite = IconManager.Instance.LoadIcon("Icon_01", "awardIcon_12");
            name = "钻石";
            num = awardInfo.param1;
        }
        else if (awardInfo.type == ClientAwardInfo.enAwardType.enAwardType_Honor)
        {
            mySprite = IconManager.Instance.LoadIcon("Icon_01", "awardIcon_14");
            name = "荣誉点";
            num = awardInfo.param1;
        }
        else if (awardInfo.type == ClientAwardInfo.enAwardType.enAwardType_Achievement)
        {
            mySprite = IconManager.Instance.LoadIcon("Icon_01", "awardIcon_17");
            name = "成就点";
            num = awardInfo.param1;
        }
        else if (awardInfo.type == ClientAwardInfo.enAwardType.enAwardType_Power)
        {
            mySprite = IconManager.Instance.LoadIcon("Icon_01", "awardIcon_18");
            name = "体力";
            num = awardInfo.param1;
        }
        else if (awardInfo.type == ClientAwardInfo.enAwardType.enAwardType_SkillProp || awardInfo.type == ClientAwardInfo.enAwardType.enAwardType_FuncProp ||
            awardInfo.type == ClientAwardInfo.enAwardType.enAwardType_Debris || awardInfo.type == ClientAwardInfo.enAwardType.enAwardType_Build || 
            awardInfo.type == ClientAwardInfo.enAwardType.enAwardType_Equip || awardInfo.type == ClientAwardInfo.enAwardType.enAwardType_Title || 
            awardInfo.type == ClientAwardInfo.enAwardType.enAwardType_Object)
        {
            // For item-like rewards, param1 is the item ID, used both as the icon name and for the
            // bag lookup; param2 is the count.
            mySprite = IconManager.Instance.LoadIcon("Icon_01", awardInfo.param1.ToString());
            // Throws if the bag lookup returns nothing for that ID.
            name = BagManager.Instance.GetBagDataById((int)awardInfo.param1).templateInfo.name;
            num = awardInfo.param2;
        }
        else
        {
            // Fallback for any type not listed above: generic icon, empty name and zero amount.
            mySprite = IconManager.Instance.LoadIcon("Icon_01", "awardIcon_99");
            name = string.Empty;
            num = 0;
            
        }
        return mySprite;
    }
}
