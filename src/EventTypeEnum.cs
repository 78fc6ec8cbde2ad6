
/// <summary>
/// Events reported to EventManager (login, payment, skill use, leaving a scene, quitting), plus the
/// two player-unit events ScenePersperctive listens for on EventMgr and on the unit. They use the
/// 200000 block so that cast to int they clash with no other EventMgr key.
/// </summary>
public enum EventTypeEnum
{
    OpenTaDaLogin = 200000,
    PayEvent,
    PaySucess,
    Respone_SkillUsed,
    GAME_SCENE_CLOSE,
    E_Event_QuitGame,
    E_Event_PlayerUnitCreated,
    E_PlayerUnit_ExtraReady,
}
