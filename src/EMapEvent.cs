/// <summary>
/// Room events MyTeamUI listens for on GameLobbyState. They are the lobby codes GameLobbyState
/// raises (GameEvent.LOBBY_*, the same numbers as LobbyEventType).
/// </summary>
public enum EMapEvent
{
    /// <summary>
    /// Each member takes its number from the LobbyEventType constant it names. An int that
    /// GameLobbyState raises therefore casts straight to EMapEvent with no lookup table, and
    /// renumbering a LobbyEventType constant renumbers the matching member as well.
    /// </summary>
    EVT_EnterRoom = LobbyEventType.EVENT_CLIENT_TO_CLIENT_ENTER_ROOM,
    EVT_Ready = LobbyEventType.EVENT_CLIENT_TO_CLIENT_PLAYER_READY,
    EVT_CancelReady = LobbyEventType.EVENT_CLIENT_TO_CLIENT_PLAYER_CANCEL_READY,
    EVT_KickingPlayer = LobbyEventType.EVENT_CLIENT_TO_CLIENT_KICKING_PLAYER,
    EVT_ChangeTeamType = LobbyEventType.EVENT_CLIENT_TO_CLIENT_CHANGE_TEAM,
    /// <summary>
    /// The Other* members map to separate OTHER_* lobby codes, so each one is a distinct value from
    /// its counterpart above, and a handler must subscribe to both forms.
    /// </summary>
    EVT_OtherEnterRoom = LobbyEventType.EVENT_CLIENT_TO_CLIENT_OTHER_ENTER,
    EVT_OtherExitRoom = LobbyEventType.EVENT_CLIENT_TO_CLIENT_OTHER_EXIT,
    EVT_OtherReady = LobbyEventType.EVENT_CLIENT_TO_CLIENT_OTHER_READY,
    EVT_OtherCancelReady = LobbyEventType.EVENT_CLIENT_TO_CLIENT_OTHER_CANCEL_READY,
    EVT_OtherChangeTeam = LobbyEventType.EVENT_CLIENT_TO_CLIENT_OTHER_CHANGE_TEAM,
    EVT_StartGame = LobbyEventType.EVENT_CLIENT_TO_CLIENT_START_GAME,
    EVT_SeatLock = LobbyEventType.EVENT_CLIENT_TO_CLIENT_LOCKSEAT,
    EVT_UnLockSeat = LobbyEventType.EVENT_CLIENT_TO_CLIENT_UNLOCKSEAT,
    EVT_ChangeMap = LobbyEventType.EVENT_CLIENT_TO_CLIENT_CHANGE_MAP,
}
