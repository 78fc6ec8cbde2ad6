/*
 * Shows the online friends. Each time it is enabled it clears the container, subscribes
 * ShowContent to CustomEventHandler.customEvent and asks FriendManager for a fresh list; OnDisable
 * unsubscribes again.
 */
using UnityEngine;

public class MyFriendOnline : MonoBehaviour {

    public Transform m_container;
    GameObject ItemFriend;
    private void Awake()
    {
        // Loaded once per component and cloned for every friend row.
        ItemFriend= AssetLoader.Instance.purePrefab("Prefabs/ModulePrefabs/GameLobbyModule/Item_friend");
    }
    /// <summary>
    /// Clears old items before asking for a fresh list; ShowContent also clears before appending,
    /// so each event rebuilds the list.
    /// </summary>
    private void OnEnable()
    {
        foreach (Transform child in  m_container)
        {
            GameObject.Destroy(child.gameObject);
        }
        CustomEventHandler.customEvent += ShowContent;
        FriendManager.Instance.ReqRefreshOnlineList();
    }
    private void OnDisable()
    {
        CustomEventHandler.customEvent -= ShowContent;
    }

    void ShowContent()
    {
        foreach (Transform child in m_container)
        {
            GameObject.Destroy(child.gameObject);
        }
        foreach (var item in FriendManager.Instance.MyFriendListOnline)
        {
            GameObject _item = GameObject.Instantiate(ItemFriend) as GameObject;
            _item.GetComponent<Item_myFriendOnline>().Init(item);
            _item.transform.SetParent(m_container);
            // Scale is reset after parenting, since SetParent keeps the world transform and could
            // leave the row scaled by the container.
            _item.transform.localScale = Vector3.one;
        }
    }
}
