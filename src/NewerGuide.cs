/// <summary>
/// Main-city NPCs the novice tasks send the player to. The value is the NPC index of a
/// rallavio_task_npc row (0 = no NPC), which OtherManager maps to the NPC's marker, position and
/// path and NpcDialogue to its head icon.
/// </summary>
public enum NewerGuide
{
    Nyadianna = 1,
    Npanda = 2,
    Nzhuobielin = 3,
    Nhuatuo = 4,
    Nlong = 5,
    Naiyinsitan = 6,
    Njiekechuanzhang = 7,
}
