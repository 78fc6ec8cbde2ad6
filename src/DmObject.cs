/*
 * Entity with a UID and a configured object ID. On DmStart it attaches a view component chosen by
 * m_viewType and starts it. EntityUpdate then runs the components before the view.
 */
using ValnoZa;
using SLua;

public class DmObject : AbstractEntity {

    public ulong UID;
    public int ObjectID; //读取配置表

    protected ObjectView m_view;

    protected DmViewType m_viewType;

    public DmObject() {
    }

    public ObjectView getGameView()
    {
        return m_view;
    }

    public override void DmStart()
    {
        base.DmStart();
        CreateView();
    }

    public void CreateView()
    {
        // Any view type other than creature or building gets a plain ObjectView.
        switch (m_viewType)
        {
            case DmViewType.DVT_Creature:
                m_view = gameObject.AddComponent<CreatureView>();
                break;
            case DmViewType.DVT_Building:
                m_view = gameObject.AddComponent<BuildingView>();
                break;
            default:
                m_view = gameObject.AddComponent<ObjectView>();
                break;
        }
        m_view.DmStart();
    }
    public override void EntityUpdate()
    {
        base.EntityUpdate();
        // Requires CreateView to have run first, because m_view is only assigned there.
        m_view.EntityUpdate();
        
    }

    public virtual void OnClicked()
    { }
}
