/// <summary>
/// Unit move-to-target cases, valued 0 to 4 in declaration order.
/// </summary>
public enum UNIT_MOVE_TO_TARGET_TYPE
{
    UNIT_MOVE_START_NEW_PATH,
    UNIT_MOVE_REACH_TARGET,
    UNIT_SOLDIER_GOBACK_TO_FIXED_PATH,
    UNIT_CHANGE_TO_FIXED_TARGET,
    UNIT_CHANGE_TO_DYNAMIC_TARGET,
}

/// <summary>
/// Powers of two, so unit kinds can be OR-ed into masks.
/// </summary>
public enum UNIT_TYPE
{
    TOWER_UNIT = 1,
    SOLDIER_UNIT = 2,
    HERO_UNIT = 4,
    DEPOT_UNIT = 8,
}
