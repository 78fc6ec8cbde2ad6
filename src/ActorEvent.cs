/// <summary>
/// Actor events on EventMgr (sender: the PlayerUnit), with GameEventType's numbers: the hero
/// created in the main city, the local player created in a match, all match players destroyed;
/// and OBJECT_PICKED, raised on the tapped DmObject itself, with DmObjectEventType's number.
/// </summary>
public class ActorEvent
{
    public const int ACTOR_CREATED = GameEventType.EVENT_CLIENT_MAINCITY_ACTOR_CREATE_COMPLETE;
    public const int ALL_PROP_UPDATED = GameEventType.EVENT_CLIENT_CARBON_ACTOR_CREATE_COMPLETE;
    public const int ACTOR_DESTROYED = GameEventType.EVENT_CLIENT_CARBON_ACTOR_DESTROYED;
    public const int OBJECT_PICKED = DmObjectEventType.EVENT_CLIENT_TO_CLIENT_OBJECT_CLICKED;
}
