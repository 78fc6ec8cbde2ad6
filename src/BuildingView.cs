using ValnoZa;

/// <summary>
/// View of a building NPC (DmViewType.DVT_Building). Buildings do not move, so it has only the
/// model that ObjectView finds and no movement components.
/// </summary>
public class BuildingView : ObjectView
{
}
