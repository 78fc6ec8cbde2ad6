/*
 * Loads the player's actor data from the server and hands it out to the game's managers.
 * Initialize registers this object for the build-actor and update-actor pushes. LoadAll then sends
 * the enter-server request. The build-actor reply arrives in onPacketArrived, which fills a new
 * DmActorData, sets up the bag, equipment, task and other managers, raises DND_DATA_LOAD_COMPLETE
 * and switches to the main-city state. Later single-property updates are passed on to
 * DmRuntimeData. A timer started in receiveActorData drives UpdateOnlineTime, which counts online
 * ticks and raises an event whenever the earnings state changes.
 */
using UnityEngine;


using torvatra;
/*
 *  来自网络的运营数据 
 * */
[SLua.CustomLuaClass]
public class DmNetworkData : DmDataLoader, IPacketReceiver
{

    /// <summary>
    /// Unset until the first build-actor push; getActorData and UpdateOnlineTime both depend on it
    /// having been filled.
    /// </summary>
    private DmActorData _actorData;

    private DmHomeData _homeData;

    /// <summary>
    /// Result from the previous tick, kept so that the change event in UpdateOnlineTime fires only
    /// on a transition.
    /// </summary>
    EarningsStatus lastEarningResult;
    public EarningsStatus EarningResult;

    private DmNetworkData()
    {

    }

    private static DmNetworkData instance = null;

    void IPacketReceiver.onPacketArrived(torvatra.ClientCmd cmd, Packet packet)
    {
        if (cmd == torvatra.ClientCmd.CMD_PUSH_BUILD_ACTOR)
        {
			//从服务器获取玩家建立资料
            PushBuildActor res = packet.readPBBody<torvatra.PushBuildActor>();

            // Data is filled in before the state change so that the main-city state can read it.
            receiveActorData(res);

            GameStateManager.Instance.GotoState(torvatra.GAME_STATE_TYPE.GameState_MainCity, true);
        }
        else if (cmd == torvatra.ClientCmd.CMD_PUSH_UPDATE_ACTOR)
        {
            UpdateActorBasicData res = packet.readPBBody<UpdateActorBasicData>();

            updateActorData(res);
        }
    }

    public static DmNetworkData Instance
    {
        get
        {
            if (instance == null)
            {
                instance = new DmNetworkData();
            }
            return instance;
        }
    }

    public void Initialize()
    {
        NetEngine ne = NetEngine.Instance;

        // Without these registrations the two pushes never reach onPacketArrived, and the reply to
        // LoadAll would not be handled here.
        ne.addPacketReceiver(torvatra.ClientCmd.CMD_PUSH_BUILD_ACTOR, this);
        ne.addPacketReceiver(torvatra.ClientCmd.CMD_PUSH_UPDATE_ACTOR, this);
    }

   
    /*
     * 初始化数据
     * */
    public override void LoadAll(int userID, ulong uid, int oldServerID)
    {
		//发送请求进入服务器消息-->返回玩家数据（CMD_PUSH_BUILD_ACTOR）
        ReqEnterServer req = new ReqEnterServer();
        req.UserID = userID;
        req.Uid = uid;
        req.oldServerID = oldServerID;  //发送老服务器ID，用于判断玩家是否来自老服务器
        NetEngine.Instance.SendMsg((ushort)torvatra.ClientCmd.CMD_REQ_ENTER_SERVER, req);
    }


    public override DmActorData getActorData()
    {
        return _actorData;
    }


    public override DmHomeData getHomeData()
    {
        return _homeData;
    }

    /*
     *接收玩家数据 
     * */
    public void receiveActorData(PushBuildActor data)
    {
        // Each build push replaces the whole actor object rather than merging into the previous
        // one.
        _actorData = new DmActorData();

        DmPBHelper.CopyToActorBaseData(data.actorBasiceData, ref _actorData.baseData);

        DmPBHelper.CopyToActorTaskData(data.actorTaskData, ref _actorData.taskData);

        DmPBHelper.CopyToActorEquipData(data.actorEquipData, ref _actorData.equipData);

        DmPBHelper.CopyToActorChatData(data.actorChatData, ref _actorData.chatData);

        DmPBHelper.CopyToActorUnionData(data.actorUnionData, ref _actorData.unionData);

        DmPBHelper.CopyToActorPowerData(data.actorPowerValue, ref _actorData.powerData);


        Foundation.Facade.g_timer.SetTimeout(1, UpdateOnlineTime, null, true);

        DmActorPacketData actorPacketData = new DmActorPacketData();

        // Bag contents are not kept in _actorData; this local copy only goes to BagManager.
        DmPBHelper.CopyToActorPacketData(data.actorPacketData, ref actorPacketData);


        BagManager.Instance.Setup(actorPacketData);


        DmActorEquipData actorEquipData = _actorData.equipData;
        EquipManager.Instance.updateData(actorEquipData);

        TaskManager.Instance.setUP(_actorData.taskData.task_list);
       
        // Listeners such as DmRuntimeData react here. Bag, equipment and tasks are already set up
        // at this point, while skills, buffs, home and the guide request are set up only after the
        // event.
        this.TriggerEvent(new ValnoZa.GameEvent(EventChunk.DND_DATA_LOAD_COMPLETE, this));


        KnowledgeHouseManager.Instance.Setup();
        SkillManager.Instance.Setup(data.actorSkillData);
        PlayerBuffManager.Instance.Setup(data.actorBufferData);
        NewHomeLandManager.Instance.Setup(data.actorHomeData);

        NoviceGuideManager.Instance.reqGuidePoint();

    }


    public void updateActorData(UpdateActorBasicData data)
    {
        DmRuntimeData.Instance.UpdateBaseActor(data);
    }


    private void UpdateOnlineTime(object o)
    {
        lastEarningResult = EarningResult;

        // Boundaries are compared after multiplying by 60. With a Full_Boundary of 2, ticks 1 to
        // 120 give Full and tick 121 moves to Normal. Bound accounts stop at Normal and never
        // reach Tired or Zero.
        _actorData.powerData.dayTimeOnline++;

        if (_actorData.powerData.isBindID)
        {
            if (_actorData.powerData.dayTimeOnline <= EarningsStatus.Full_Boundary * 60)
            {
                EarningResult = EarningsStatus.GetEarningsStatus(EarningsStatus.StateType.Full);
            }
            else
            {
                EarningResult = EarningsStatus.GetEarningsStatus(EarningsStatus.StateType.Normal);
            }
        }
        else if (_actorData.powerData.dayTimeOnline <= EarningsStatus.Full_Boundary * 60)
        {
            EarningResult = EarningsStatus.GetEarningsStatus(EarningsStatus.StateType.Full);
        }
        else if (_actorData.powerData.dayTimeOnline > EarningsStatus.Full_Boundary * 60 && _actorData.powerData.dayTimeOnline <= EarningsStatus.Normal_Boundary * 60)
        {
            EarningResult = EarningsStatus.GetEarningsStatus(EarningsStatus.StateType.Normal);
        }
        else if (_actorData.powerData.dayTimeOnline > EarningsStatus.Normal_Boundary * 60 && _actorData.powerData.dayTimeOnline <= EarningsStatus.Zero_Boundary * 60)
        {
            EarningResult = EarningsStatus.GetEarningsStatus(EarningsStatus.StateType.Tired);
        }
        else
        {
            EarningResult = EarningsStatus.GetEarningsStatus(EarningsStatus.StateType.Zero);
        }

        if (lastEarningResult != EarningResult)
        {
            DmNetworkData.Instance.TriggerEvent(new ValnoZa.GameEvent(EventType.DND_RUNTIME_RTDATA_UPDATE_POWER_DAYTIME_ONLINE, this) { data = EarningResult });
        }
    }

}
