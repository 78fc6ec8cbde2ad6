/// <summary>
/// Events of a match raised on EventMgr (and, for INCIDENTINIT, on SceneIncidentManager). The
/// numbers are those of GameEventType and RuntimeDataEventType, which other listeners use as
/// literals: 1100/1101 move and jump (MoveController), 1300 incidents loaded, 1301 the local
/// player created in the match (PlayerManager, MoveJoystickController), 1302/1303 round start and
/// end (TorvatraScoreManager, CatchComponent), 101 the actor's base data (gold) updated.
/// </summary>
public enum CareerEventId
{
    GOLDCHANGED = RuntimeDataEventType.EVENT_RDET_ACTOR_BASEDATA_UPDATE,
    HEROMOVE = GameEventType.EVENT_CLIENT_PLAYER_MOVE_DIRECTION_CHANGE,
    HEROJUMP = GameEventType.EVENT_CLIENT_PLAYER_JUMP,
    INCIDENTINIT = GameEventType.EVENT_CLIENT_CARBON_INCIDENT_CREATE_COMPLETE,
    HEROCREATE = GameEventType.EVENT_CLIENT_CARBON_ACTOR_CREATE_COMPLETE,
    ROUNDBEGIN = GameEventType.EVENT_CLIENT_CARBON_ROUND_START,
    ROUNDEND = GameEventType.EVENT_CLIENT_CARBON_ROUND_END,
}
