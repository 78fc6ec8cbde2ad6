/// <summary>
/// Room-list events ChoseRoom listens for on GameLobbyState, with the lobby codes GameLobbyState
/// raises (GameEvent.LOBBY_*, the same numbers as LobbyEventType): entering the list asks for it,
/// then come the list, a room's player count and a replaced room.
/// Message_RemoveRoom takes 120017, the one code the lobby block leaves free; nothing raises it, so
/// the list screen is torn down only by its close button.
/// </summary>
public enum GameLobbyEventType
{
    Message_Show_RoomsUI = LobbyEventType.EVENT_CLIENT_TO_CLIENT_ENTER_LOBBY,
    Message_Get_RoomList = LobbyEventType.EVENT_CLIENT_TO_CLIENT_UPDATE_ROOMLIST,
    Message_PlayerNum_Update = LobbyEventType.EVENT_CLIENT_TO_CLIENT_UPDATE_PLAYERNUM,
    Message_ReplaceOneRoom = LobbyEventType.EVENT_CLIENT_TO_CLIENT_REPLACE_ROOM,
    Message_RemoveRoom = 120017,
}
