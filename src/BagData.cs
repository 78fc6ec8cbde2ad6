/*
 * Pairs an item's static template with its owned-goods record and derives display labels from the
 * two.
 */
using System;

using rallavio;
using Object = UnityEngine.Object;

public class BagData
{
    public STATIC_ITEM_INFO templateInfo;
    public GoodsData goodsData;
    public int newItemIndex;

    public string TypeStr
    {
        get
        {
            // Types 1 to 5 map to building, clothing, skill item, function item and fragment
            // labels; any other type gives an empty string.
            string str=string.Empty;
            switch (templateInfo.type)
            {

                case 1:
                    str = "建筑"; break;
                case 2:
                    str = "服饰"; break;
                case 3:
                    str = "技能道具"; break;
                case 4:
                    str = "功能道具"; break;
                case 5:
                    str = "碎片"; break;

            }
            return str;
        }
    }
    public string BindStr
    {
        // A binded value of 0 reads as unbound, and any other value reads as bound.
        get { return goodsData.binded == 0? "未绑定" : "绑定"; }
    }

    public string UidString
    {
        get { return goodsData.object_uid.ToString() ; }
    }
}
