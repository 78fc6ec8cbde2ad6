/*
 * Holds the player's actor data for the running game and republishes changes to it as events.
 * SetDataLoader picks the source, and loadRuntimeData subscribes to the source's load-complete
 * event and starts loading. onDataLoaderEvent then caches the actor data and announces readiness
 * both on this dispatcher and on the global EventMgr. After that, UpdateBaseActor applies one
 * server property change at a time and rebroadcasts it. The getters read _actorData directly, so
 * they rely on the load-complete event having run first.
 */
using UnityEngine;
using torvatra;
/*
 *游戏运行数据存储管理 
 * */
[SLua.CustomLuaClass]
public class DmRuntimeData : ValnoZa.EventDispatcher
{

    /// <summary>
    /// Set through SetDataLoader; loadRuntimeData and getHomeData use it without a null check, so
    /// it must be set first.
    /// </summary>
    private DmDataLoader dataLoader;

    /// <summary>
    /// Unset until onDataLoaderEvent runs.
    /// </summary>
    private DmActorData _actorData;

    /// <summary>
    /// Private so that Instance is the only way to get the object.
    /// </summary>
    private DmRuntimeData()
    {

    }

    private static DmRuntimeData instance = null;

    /*
     *数据管理的入口 
     * */
    public static DmRuntimeData Instance
    {
        get
        {
            if (instance == null)
            {
                instance = new DmRuntimeData();
            }
            return instance;
        }
    }


    /*
     *数据加载模块 
     * */
    public void SetDataLoader(DmDataLoader loader)
    {
        dataLoader = loader;
    }

    /*
     *加载进游戏必须的数据 
     * */
    public void loadRuntimeData(int userID, ulong uid, int oldServerID)
    {
        // The listener is added before LoadAll so that a completion raised during the call is not
        // missed.
        dataLoader.AddListener(EventChunk.DND_DATA_LOAD_COMPLETE, this, onDataLoaderEvent);
        dataLoader.LoadAll(userID, uid, oldServerID);
    }

    private void onDataLoaderEvent(ValnoZa.IEvent e)
    {
        _actorData = dataLoader.getActorData();

        ValnoZa.GameEvent evt = new ValnoZa.GameEvent(EventType.DND_RUNTIME_DATA_LOADER_COMPLETE, this);
        
        // Readiness is announced twice: first to this dispatcher's own listeners, then globally as
        // ASSETS_LOAD_DONE.
        this.TriggerEvent(evt);

        ValnoZa.EventMgr.Instance.TriggerEvent(new ValnoZa.GameEvent(EventType.ASSETS_LOAD_DONE,this));
    }


    public void UpdateBaseActor(UpdateActorBasicData data)
    {
        // Updates for any other uid are only logged; no field changes and no event is raised.
        if (data.Uid == _actorData.baseData.uid)
        {
            // Each value is cast to int. An unknown PropID changes nothing but still reaches the
            // update event below.
            switch ((ActorPropID)data.PropID)
            {
                case ActorPropID.ActorPropID_Age:
                    _actorData.baseData.age = (int)data.PropValue;
                    break;
                case ActorPropID.ActorPropID_Charm:
                    _actorData.baseData.charm = (int)data.PropValue;
                    break;
                case ActorPropID.ActorPropID_Energy:
                    _actorData.baseData.energy = (int)data.PropValue;
                    break;
                case ActorPropID.ActorPropID_Exp:
                    _actorData.baseData.exp = (int)data.PropValue;
                    break;
                case ActorPropID.ActorPropID_Facade:
                    _actorData.baseData.facade = (int)data.PropValue;
                    break;
                case ActorPropID.ActorPropID_Gold:
                    // The gold sound plays only on an increase, so the comparison has to happen
                    // before the new value overwrites the old one.
                    if ((int)data.PropValue > _actorData.baseData.gold)
                    {
                        AudioManager.Instance.playMusicByID(36);
                    }
                    _actorData.baseData.gold = (int)data.PropValue;
                    break;
                case ActorPropID.ActorPropID_Intelligence:
                    _actorData.baseData.intelligence = (int)data.PropValue;
                    break;
                case ActorPropID.ActorPropID_Learning:
                    if ((int)data.PropValue > _actorData.baseData.learning)
                    {
                        AudioManager.Instance.playMusicByID(50);
                    }
                    _actorData.baseData.learning = (int)data.PropValue;
                    break;
                // CheckUpLevel compares against the stored level, so it runs before the
                // assignment. Going from 4 to 5 shows the effect; 5 to 5 does not.
                case ActorPropID.ActorPropID_Level:
                    // 上升特效
                    CheckUpLevel((int)data.PropValue);
                    _actorData.baseData.level = (int)data.PropValue;
                    break;
                case ActorPropID.ActorPropID_Lucky:
                    _actorData.baseData.lucky = (int)data.PropValue;
                    break;
                case ActorPropID.ActorPropID_PropPoint:
                    _actorData.baseData.propPoint = (int)data.PropValue;
                    break;
                case ActorPropID.ActorPropID_Sex:
                    _actorData.baseData.gender = (int)data.PropValue;
                    break;
                case ActorPropID.ActorPropID_Ticket:
                    _actorData.baseData.ticket = (int)data.PropValue;
                    break;
                case ActorPropID.ActorPropID_VipLevel:
                    _actorData.baseData.vipLevel = (int)data.PropValue;
                    break;
                // Power is stored in powerData, not in baseData.
                case ActorPropID.ActorPropID_Power:
                    _actorData.powerData.value = (int)data.PropValue;
                    break;
                case ActorPropID.ActorPropID_Liveness:
                    _actorData.baseData.liveness = (int)data.PropValue;
                    break;
                default:
                    break;
            }

            /*
             *发送玩家dm_runtime_data_update事件 
             * */
            ValnoZa.GameEvent evt = new ValnoZa.GameEvent(EventType.DND_RUNTIME_DATA_UPDATE, this);

            // The event carries the raw update message. It is raised on this dispatcher, then
            // globally, and only then do the custom handlers run.
            evt.data = data;
            this.TriggerEvent(evt);
            ValnoZa.EventMgr.Instance.TriggerEvent(evt);
            CustomEventHandler.ExecuteCustomEvent();
        }
        else
        {
            Debug.Log("updateActorData error uid!");
        }



    }


    //是否显示升级
    void CheckUpLevel(int newLv)
    {
        // Only a rise shows the effect; an equal or lower level returns early.
        if (newLv <= _actorData.baseData.level)
        {
            return;
        }

        // The effect object is parented under GlobalVar.center without keeping its world position,
        // then scaled and placed locally; nothing here removes it.
        GameObject go = ClientTool.PureLoad("Prefabs/PublicPrefabs/characterUpLv");
        Transform shadowTrans = GameObject.Instantiate(go).transform;
        shadowTrans.SetParent(GlobalVar.center.transform, false);
        shadowTrans.localScale = new Vector3(0.6f, 0.6f, 1);
        shadowTrans.localPosition = new Vector3(0, -608f, 0);

    }

    public DmHomeData getHomeData()
    {
        // Home data is not cached here; each call goes to the loader.
        return this.dataLoader.getHomeData();
    }

    public DmActorEquipData getEquipData()
    {
        return this._actorData.equipData;
    }

    public DmActorTaskData getTaskData()
    {
        return this._actorData.taskData;
    }

    public DmActorChatData getChatDate()
    {
        return this._actorData.chatData;
    }

    public DmActorUnionData GetMyUnionData()
    {
        return _actorData.unionData;
    }

    public DmActorPowerValue GetMyPowerData()
    {
        return _actorData.powerData;
    }

    /// <summary>
    /// 获取玩家的基础数据
    /// </summary>
    /// <returns></returns>
    public DmActorBasicData getActorBasicData()
    {
        // This and the other getters below assume the load-complete event has already stored
        // _actorData.
        return _actorData.baseData;
    }

    /// <summary>
    /// 获取玩家UID
    /// </summary>
    /// <returns></returns>
    public ulong GetActorUID()
    {
        return _actorData.baseData.uid;
    }

    /// <summary>
    /// 获取玩家名称
    /// </summary>
    /// <returns></returns>
    public string GetActorName()
    {
        return _actorData.baseData.nickName;
    }
    /// <summary>
    /// 获取玩家等级
    /// </summary>
    /// <returns></returns>
    public int GetActorLevel()
    {
        return _actorData.baseData.level;
    }
    /// <summary>
    /// 获取玩家装饰度
    /// </summary>
    public int GetActorFacade()
    {
        return _actorData.baseData.facade;
    }
    /// <summary>
    /// 获取玩家小人
    /// </summary>
    public int GetActorModel()
    {
        return _actorData.baseData.model;
    }
}
