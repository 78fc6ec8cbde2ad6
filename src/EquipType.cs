/// <summary>
/// Equipment numbers: EQUIP is the item type (STATIC_ITEM_INFO.type) of wearable items, and
/// Type_Head the base of EquipManager.equitDic's slot keys, so slot i (1 to 4, the item's subType)
/// is Type_Head + i.
/// </summary>
public enum EquipType
{
    EQUIP = 2,
    Type_Head = 1000,
}

/// <summary>
/// Slot of a wearable item (STATIC_ITEM_INFO.subType), in the order of the equip slots 1001 to 1004.
/// </summary>
public enum EquipSubType
{
    EST_HEADWEAR = 1,
    EST_BODY = 2,
    EST_LEG = 3,
    EST_SHOE = 4,
}
