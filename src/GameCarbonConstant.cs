/// <summary>
/// Constants of a match.
/// </summary>
public class GameCarbonConstant
{
    /// <summary>
    /// Match events on EventMgr. The map is ready for the skill items once a round starts: the
    /// incidents are loaded and every player, the local one included, is in CarbonData.
    /// </summary>
    public enum MsgEventID
    {
        MsgEvent_InitMap_CompleteInitMap = GameEventType.EVENT_CLIENT_CARBON_ROUND_START,
    }
}
