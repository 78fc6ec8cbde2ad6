/// <summary>
/// Scene events on EventMgr, raised by MainCityState, with GameEventType's numbers.
/// </summary>
public class SceneEvent
{
    public const int ENTER_MAINCITY = GameEventType.EVENT_CLIENT_ENTER_MAINCITY;
    public const int LEAVE_MAINCITY = GameEventType.EVENT_CLIENT_LEAVE_MAINCITY;
}
