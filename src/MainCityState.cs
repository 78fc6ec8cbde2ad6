/*
 * Game state for the main city, registered as a lazily created singleton under GameState_MainCity.
 * Enter either shows a standby screen and loads scene 100, or sets up the UI at once. In the first
 * case, the setup, hiding the standby and event 1110 happen in the load callback. Enter then
 * resets both chat channels, re-requests the city actor list when isOnlyUpdatePlayer is set, and
 * registers for the list response. onPacketArrived spawns every listed actor except the local one.
 * Leave destroys the UI, fires event 1111 and unregisters the receiver.
 */
using UnityEngine;
using ValnoZa;
using torvatra;

public class MainCityState :IEventListener, IPacketReceiver, IGameState
{

    //声明UI对象
    UIModule ui;
    // Create instance for manager
    private static MainCityState instance = null;


    /// <summary>
    /// Logs every event key and always returns false.
    /// </summary>
    bool IEventListener.HandleEvent(IEvent evt)
    {
        GameLog.Log("Event received: " + evt.GetKey());
        return false;
    }

    //得到状态实例
    public static MainCityState Instance
    {
        get
        {
            // Make sure there is only one instance
            if (instance == null)
            {
                instance = new MainCityState();
            }
            return instance;
        }
    }


    // Return wether identiy for singleton instance
    public static bool IsValid()
    {
        // True only once Instance has been read at least once.
        return (instance == null) ? false : true;
    }

    //creat:创建状态
    public bool Create()
    {
        // Reading Instance here creates the singleton if needed before it is registered.
        GameStateManager.Instance.AddState(GAME_STATE_TYPE.GameState_MainCity, Instance);
        return true;
    }

    //Enter:进入状态
    public bool Enter(object[] param)
    {
        // param[0] must hold a bool; an empty array throws IndexOutOfRangeException and any other
        // type throws InvalidCastException.
        bool bLightOn = (bool)param[0];
        //显示加载界面
        if (bLightOn)
        {
            UIManager.Instance.showStandby();
            // SetupForPlay, hideStandBy and event 1110 run only inside the callback passed for
            // scene 100, not directly in Enter.
            SceneManager.beginLoadScene(100,
                delegate(object o)
                {
                    SetupForPlay();
                    UIManager.Instance.hideStandBy();
                    EventMgr.Instance.TriggerEvent(new GameEvent(1110, this));
                }
            );

        }
        else
        {
            SetupForPlay();
        }
        ChatRoomManager.Instance.currentChatShowType = enChatChannel.enChatChannel_All;
        ChatRoomManager.Instance.currentChatSendType = enChatChannel.enChatChannel_All;
        // Only when isOnlyUpdatePlayer is set are the existing other players cleared and the actor
        // list requested for the local actor UID.
        if (OtherManager.Instance.isOnlyUpdatePlayer)
        {
            OtherManager.Instance.CleanOtherPlayer();
            ReqGetCityActorList req = new ReqGetCityActorList();
            req.uidActor = DmRuntimeData.Instance.GetActorUID();
            NetEngine.Instance.SendMsg<ReqGetCityActorList>((ushort)ClientCmd.CMD_REQ_GET_CITYACTOR, req);
        }

        NetEngine netEngine = NetEngine.Instance;
        // Added on every Enter and removed in Leave, so responses are handled only while this
        // state is active.
        netEngine.addPacketReceiver(ClientCmd.CMD_RES_GET_CITYACTOR, this);
        return true;
    }
    //UI设置进入状态

    public void SetupForPlay()
    {
        // Create UI
        if (ui == null)
        {
            // The first setup loads the main menu prefab; later ones reactivate the kept module,
            // until Leave clears ui and forces a reload.
            ui = AssetLoader.Instance.replaceUI("Prefabs/ModulePrefabs/MainCityModule/mainMenu", null);
        }
        else
        {
            ui.gameObject.SetActive(true);
        }
        MoveJoystickController.Instance.EnableMoveJoystick(true);
        MoveJoystickController.Instance.EnableCameraController(true);
    }
    //离开状态
    public bool Leave()
    {
        
        if (ui != null)
        {
            
            // Destroys the module's mParent object, then drops the reference so the next
            // SetupForPlay loads afresh.
            AssetLoader.Instance.DestroyUI(ui.mParent);
            ui = null; 
        }

        // Event 1111 fires on every Leave, even when no UI was created.
        EventMgr.Instance.TriggerEvent(new GameEvent(1111, this));
        NetEngine netEngine = NetEngine.Instance;
        netEngine.removePacketReceiver(ClientCmd.CMD_RES_GET_CITYACTOR ,this);
        return true;
    }

    //释放状态
    public void Release()
    {
    }

    private void CreateGamePanels()
    {
    }

    public  void onPacketArrived(ClientCmd cmd, Packet packet)
    {
        if (cmd == ClientCmd.CMD_RES_GET_CITYACTOR)
        {
            // Each entry in listAcotr goes through CreatHero in list order; an empty list spawns
            // nothing.
            ResGetCityActorList res = packet.readPBBody<ResGetCityActorList>();
            for (int i = 0; i < res.listAcotr.Count; i++)
            {
                CityActorInfo actor = res.listAcotr[i];
                CreatHero(actor);
            }

        }

    }

    void CreatHero(CityActorInfo param)
    {
        CityActorInfo actor = param;
        // The local player is recognised by name, so any entry whose name equals the local actor's
        // name is not spawned.
        if (actor.strNmae == DmRuntimeData.Instance.GetActorName())
        { //自己不创建
            return;
        }

        GameObject tempObj = Resources.Load(ModelName.GetResourceUrl(actor.modelID)) as GameObject;
        GameObject playerTrans = (GameObject)Object.Instantiate(tempObj);
        // Random spawn with x in [-13, 13], z in [-9, 9] and height 10. For example, dx 4.2 and dy
        // -7.5 give (4.2, 10, -7.5); dy goes into z.
        float dy = Random.Range(-9f, 9f);
        float dx = Random.Range(-13f, 13f);
        Vector3 curPostion = new Vector3(dx, 10, dy);
        playerTrans.transform.position = curPostion;
        playerTrans.transform.rotation = Quaternion.identity;

        if (param.equipList != null)
        {
            playerTrans.GetComponent<Suit>().Equip(param.equipList.ToArray());//装备外形
        }
        else { playerTrans.GetComponent<Suit>().Equip(new int[4]); }

        // Requires a scene object named "OtherPlayer"; if GameObject.Find returns null, reading
        // .transform throws NullReferenceException.
        playerTrans.transform.parent = GameObject.Find("OtherPlayer").transform;
        playerTrans.name = "OherPlayer";
        playerTrans.tag = "Player";
        PlayerUnit p = playerTrans.AddComponent<PlayerUnit>();
        p.DmStart();
        // Remote players get an enabled agent at speed 2.5 and OnLineControl, unlike the local
        // hero's MoveController and disabled agent.
        playerTrans.AddComponent<UnityEngine.NavMeshAgent>();
        playerTrans.GetComponent<UnityEngine.NavMeshAgent>().speed = 2.5f;
        playerTrans.AddComponent<OnLineControl>();

        p.Role = RolePlay.player;
        p.playerName = actor.strNmae;
        p.titleName = actor.szTilte;
        p.vipnum = actor.VipLevel;
        // The arguments (2, true) differ from the (1, false) used for the local hero.
        p.CreateName(2,true);
    }
}
