/*
 * Base for components: a DmStart hook and an IsReady flag that is false by default.
 */
using ValnoZa;

public class AbastractComponent:EventDispatcherProxy
{
    public AbastractComponent()
    {

    }

    public virtual void DmStart() { }

    public virtual bool IsReady()
    {
        return false;
    }
}
