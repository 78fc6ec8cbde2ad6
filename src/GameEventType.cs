/*
 * Holds the integer event IDs used by gameplay code and, through Lua_GameEventType, by Lua
 * scripts. The values are compile-time consts grouped by hundreds: 1000s for client tick and data
 * setup, 1100s for player, camera and scene, 1110, 1111 and 1200 for the main city, 1300s for
 * carbon, then 1400 and the 1500s for equipment.
 */
using UnityEngine;

/// <summary>
/// A constant added here is not visible to Lua until Lua_GameEventType gets a matching getter and
/// reg entry. Values must stay distinct, because listeners register by this number.
/// </summary>
public class GameEventType
{
    // For Client
    public const int TORVATRA_EVENT_CLIENT_TICK                                  = 1000;
    public const int TORVATRA_EVENT_DATA_INITIALIZE                              = 1001;

    // For SuperCarNew

    public const int EVENT_CLIENT_PLAYER_MOVE_DIRECTION_CHANGE              = 1100;
    public const int EVENT_CLIENT_PLAYER_JUMP                               = 1101;
    public const int EVENT_CLIENT_CAMERA_START                              = 1102;
    public const int EVENT_CLIENT_CAMERA_READY                              = 1103;
    public const int EVENT_CLIENT_SCENE_ACTOR_ROOT_READY                    = 1104;
    ////////////////////// MainCity 1110 ///////////////////////////
    public const int EVENT_CLIENT_ENTER_MAINCITY                        = 1110;
    public const int EVENT_CLIENT_LEAVE_MAINCITY                        = 1111;
    public const int EVENT_CLIENT_MAINCITY_ACTOR_CREATE_COMPLETE        = 1200;
    ////////////////////// CARBON ///////////////////////////
    public const int EVENT_CLIENT_CARBON_INCIDENT_CREATE_COMPLETE       = 1300;
    public const int EVENT_CLIENT_CARBON_ACTOR_CREATE_COMPLETE          = 1301;
    public const int EVENT_CLIENT_CARBON_ROUND_START                    = 1302;
    public const int EVENT_CLIENT_CARBON_ROUND_END                      = 1303;
    public const int EVENT_CLIENT_CARBON_GAME_OVER                      = 1304;
    public const int EVENT_CLIENT_CARBON_ACTOR_DESTROYED                = 1305;
    public const int EVENT_CLIENT_HL_ACTOR_CREATE_COMPLETE              = 1400;


    ////////////////////// EQUIP 1500 ///////////////////////////
    public const int EVENT_CLIENT_EQUIP_ADD                           = 1501;
    public const int EVENT_CLIENT_EQUIP_REMOVE                        = 1502;
}
