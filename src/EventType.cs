
/// <summary>
/// Keys of the runtime-data events. The first three are raised on DmRuntimeData or DmNetworkData and
/// keep the values of RuntimeDataEventType (100, 101, 102) that the views and Lua listen on.
/// ASSETS_LOAD_DONE goes through the global EventMgr and takes the next free engine event id after
/// GameEvent.EVENT_COMMON_DATA_INITED.
/// </summary>
public class EventType
{
    public const int ASSETS_LOAD_DONE = 12;

    public const int DND_RUNTIME_DATA_LOADER_COMPLETE = 100;

    public const int DND_RUNTIME_DATA_UPDATE = 101;

    public const int DND_RUNTIME_RTDATA_UPDATE_POWER_DAYTIME_ONLINE = 102;
}
