/// <summary>
/// Walking to a character uses the 210000 block, with one event.
/// </summary>
public class NpcGoto
{
    /// <summary>
    /// Go to Npc
    /// </summary>
    public const int EVENT_NPC_GOTO = 210001;
}
