using ValnoZa;

/// <summary>
/// Keys a DmDataLoader raises on itself while it fetches the player's data.
/// </summary>
public class EventChunk
{
    /// <summary>
    /// Every chunk has arrived; DmRuntimeData then reads getActorData().
    /// </summary>
    public const int DND_DATA_LOAD_COMPLETE = GameEvent.EVENT_COMMON_COMPLETE;
}
