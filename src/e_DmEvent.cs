/// <summary>
/// Data events the score manager follows: a base property of the actor changed (raised on
/// DmRuntimeData, data the UpdateActorBasicData), and the gold and knowledge won in the match
/// changed (raised on SceneIncidentManager).
/// </summary>
public enum e_DmEvent
{
    DmEvent_ActorUpdateBasicData = EventType.DND_RUNTIME_DATA_UPDATE,
    DmEvent_IncidentUpdateScore = SceneIncidentManager.AWARD_GOLD_KNOWLEDGE_CHANGE,
}
