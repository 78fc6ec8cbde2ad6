/// <summary>
/// Equipment events EquipManager raises on EventMgr (data: the goods uid as text, intData: the item
/// id), with GameEventType's numbers, which PlayerInfoUI listens for.
/// </summary>
public enum GameEventID
{
    ACTOR_EQUIP_CHANGE = GameEventType.EVENT_CLIENT_EQUIP_ADD,
    ACTOR_UNEQUIP_CHANGE = GameEventType.EVENT_CLIENT_EQUIP_REMOVE,
}
