using ValnoZa;

/// <summary>
/// Keys of the events ConfigLoader raises. DataManager passes the completion key on to its own
/// listeners, which wait for 0 (loaded) and -1 (failed), so these are the common GameEvent codes.
/// </summary>
public class ConfigEvent
{
    public const int LOAD_ASYNC = GameEvent.EVENT_COMMON_ASYNC_INVOKE;
    public const int LOAD_COMPLETED = GameEvent.EVENT_COMMON_COMPLETE;
    public const int LOAD_FAILED = GameEvent.EVENT_COMMON_ERROR;
}
