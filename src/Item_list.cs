/*
 * Row for one friend. Init shows the head icon, name and level, and the operation button opens a
 * panel_itsInfo popup initialised with the same uid and name.
 */
using torvatra;
using UnityEngine;
using UnityEngine.UI;

public class Item_list : MonoBehaviour {

    public Image m_head;
    public Text m_name;
    public Text m_lv;
    public Button m_operation;

    ulong uid;
    string name;

    #region 网络数据初始化
    public void Init(ulong uid, int headIndex, string name, int level)
    {
        this.uid = uid;
        this.name = name;

        m_head.overrideSprite = IconManager.Instance.LoadIcon("Icon_01", HeadIconName.GetName(headIndex));
        m_name.text += name;
        m_lv.text += level.ToString();
        m_operation.onClick.AddListener(ShowItInfo);
    }

    void ShowItInfo()
    {
        GameObject go = AssetLoader.Instance.purePrefab("Prefabs/ModulePrefabs/FriendModule/" + "panel_itsInfo");
        GameObject panel = GameObject.Instantiate(go);
        // The popup is parented four levels above this row. ItemListInfo.Start looks for its mask
        // under that same parent, so the row must keep this hierarchy depth.
        panel.transform.SetParent(this.transform.parent.parent.parent.parent);
        panel.transform.localScale = Vector3.one;
        panel.transform.localPosition = Vector3.zero;
        panel.GetComponent<ItemListInfo>().Init(uid, name);
    }
    #endregion
}
