/*
 * Tracks the main actor's GameObject, taken from the sender of event 1200 or 1301. Create must run
 * before Instance is used, because Instance stays null until then and Create also registers the
 * listeners. Calling Create again does nothing.
 */
using UnityEngine;
using ValnoZa;
using SLua;

public  class PlayerManager {

    private GameObject _MainActor;

    private PlayerManager() { }

    private static PlayerManager _instance = null;
    public static PlayerManager Instance
    {
        get { return _instance; }
    }

    public static void Create() {
        if (_instance == null)
        {
            _instance = new PlayerManager();
            EventMgr.Instance.AddListener(1200, _instance, _instance.OnActorCreated);
            EventMgr.Instance.AddListener(1301, _instance, _instance.OnActorCreated);
        }
    }

    public void OnActorCreated(IEvent evt)
    {
        // The sender must be a PlayerUnit; each event replaces the previous main actor.
        PlayerUnit unit = (PlayerUnit)evt.GetSender();
        _MainActor = unit.gameObject;
    }

    public GameObject GetMainActor()
    {
        return _MainActor;    
    }

}
