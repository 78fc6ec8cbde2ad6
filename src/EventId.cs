/// <summary>
/// PayManager events, with PayEventType's numbers.
/// </summary>
public enum EventId
{
    PAY_UPDATE = PayEventType.EVENT_CLIENT_TO_UPDATE_PANEL,
}
