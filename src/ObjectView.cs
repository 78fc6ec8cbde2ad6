using ValnoZa;
using UnityEngine;

/// <summary>
/// The visible side of a DmObject. DmObject.CreateView adds it to the object's own GameObject and
/// calls DmStart; from then on DmObject.EntityUpdate updates its components every frame.
/// The model is the GameObject's first child (the instantiated character or building model, which
/// carries the Animator). A GameObject without children is its own model.
/// </summary>
public class ObjectView : AbstractEntity
{
    protected GameObject m_modelInstance;

    public GameObject ModelInstance
    {
        get
        {
            return m_modelInstance;
        }
    }

    public override void DmStart()
    {
        base.DmStart();
        m_modelInstance = transform.childCount > 0 ? transform.GetChild(0).gameObject : gameObject;
    }
}
