using ValnoZa;

/// <summary>
/// Makes an NPC react to being picked: PickManager raises ActorEvent.OBJECT_PICKED on the tapped
/// DmObject, and this component hands it to the object's OnClicked.
/// </summary>
public class InteractiveComponent : ComponentBase
{
    protected DmObject m_dmObject;

    public InteractiveComponent()
    {
    }

    public override void Init(AbstractEntity unit)
    {
        base.Init(unit);
        m_dmObject = unit as DmObject;
        unit.AddListener(ActorEvent.OBJECT_PICKED, this, OnPicked);
    }

    public override void UnInit()
    {
        base.UnInit();
        if (m_object != null)
        {
            m_object.DetachListener(ActorEvent.OBJECT_PICKED, this, OnPicked);
        }
    }

    private void OnPicked(IEvent evt)
    {
        if (m_dmObject != null)
        {
            m_dmObject.OnClicked();
        }
    }
}
