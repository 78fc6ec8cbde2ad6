/*
 * Shows one item's icon and name and, when clicked, places a copy of the shared item-tip prefab on
 * the top UI layer filled with that item.
 */
using UnityEngine;
using UnityEngine.UI;

public class ExploreCellUI : MonoBehaviour
{
    public Image icon;
    public Text name;
    private rallavio.STATIC_ITEM_INFO currentInfo;

    public void setData(rallavio.STATIC_ITEM_INFO data)
    {
        if (data == null) return;
        currentInfo = data; 
        name.text = data.name;
        // The icon is looked up in the Icon_01 set by the item's id as text.
        icon.sprite = IconManager.Instance.LoadIcon("Icon_01", data.id.ToString());
    }

    public void onClick()
    {
        // The click sound plays before the null check, so clicking an empty cell still makes a
        // sound.
        AudioManager.Instance.playMusicByID(86);
        if (currentInfo == null) return;
        Transform itemTipPre = Object.Instantiate(BagManager.Instance.getShowItemTipObj().transform);
        itemTipPre.SetParent(GlobalVar.top_layer.transform, false);
        // The tip is placed at world x = 0, level with the top layer's y.
        itemTipPre.position = new Vector2(0, GlobalVar.top_layer.transform.position.y);
        itemTipPre.GetComponent<ItemTip>().setData(currentInfo);
    }
}
