/*
 * Lists blocked actors: it rebuilds one item_black row per ChatRoomManager.BlackList entry on
 * enable and whenever the manager raises 140005.
 */
using torvatra;
using UnityEngine;
using ValnoZa;
using UnityEngine.UI;

public class BlackListPanel : MonoBehaviour {

    public Transform m_content;
    private GameObject itemBlack;
    void Awake()
    {
        itemBlack = AssetLoader.Instance.purePrefab("Prefabs/ModulePrefabs/ChatRoomModule/item_black");
        ChatRoomManager.Instance.AddListener(140005, this, RefreshBlackPanel);
    }

    void OnEnable()
    {
        RefreshBlackPanel(null);
    }

    void OnDestroy()
    {
        ChatRoomManager.Instance.DetachListener(140005, this, RefreshBlackPanel);
    }

    private void RefreshBlackPanel(IEvent evt)
    {
        // Events that arrive while the panel is hidden are ignored; OnEnable rebuilds from the
        // current list anyway.
        if (!gameObject.activeSelf)
            return;

        foreach (Transform item in m_content)
        {
            // Unity's Destroy takes effect at frame end, so the old rows are still children while
            // the new ones are added.
            Destroy(item.gameObject);
        }
        foreach (var item in ChatRoomManager.Instance.BlackList)
        {
            GameObject one = Instantiate(itemBlack);
            one.GetComponent<ItemBlack>().Init(item.uidActor, item.actorName);
            one.transform.SetParent(m_content);
            one.transform.localScale = Vector3.one;
        }
    }
}
