/// <summary>
/// Match events on EventMgr that the score manager follows, with GameEventType's numbers: a round
/// starts (intData the round, data its length in seconds), a round ends, the game is over.
/// </summary>
public enum CustomEvent
{
    GameCarbon_GameStart = GameEventType.EVENT_CLIENT_CARBON_ROUND_START,
    GameCarbon_RoundEnd = GameEventType.EVENT_CLIENT_CARBON_ROUND_END,
    GameCarbon_GameEnd = GameEventType.EVENT_CLIENT_CARBON_GAME_OVER,
}
