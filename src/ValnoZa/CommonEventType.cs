namespace ValnoZa
{
    /// <summary>
    /// Common events on EventMgr. Wearing and removing equipment are the events EquipManager raises
    /// (GameEventID), with GameEventType's numbers.
    /// </summary>
    public enum CommonEventType
    {
        COMMONEVENTTYPE_WEAR_EQUIP = GameEventType.EVENT_CLIENT_EQUIP_ADD,
        COMMONEVENTTYPE_REMOVE_EQUIP = GameEventType.EVENT_CLIENT_EQUIP_REMOVE,
    }
}
