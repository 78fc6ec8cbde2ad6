using ValnoZa;

/// <summary>
/// Unit state component, reached through AbstractEntity.StateComp. No caller adds one or reads
/// anything from it yet, so it carries no state of its own.
/// </summary>
public class StateComponent : ComponentBase
{
    public StateComponent()
    {
    }
}
