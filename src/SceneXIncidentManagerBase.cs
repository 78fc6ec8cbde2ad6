/*
 * Empty base for per-scene incident managers. SceneIncidentManager parents spawned objects under
 * it and calls its add, reset and clear hooks.
 */
using UnityEngine;

public class SceneXIncidentManagerBase : MonoBehaviour
{

    public SceneXIncidentManagerBase()
    {
    }

    public virtual void AddIncident(IncidentControlBase incident)
    { }
    public virtual void ResetIncident()
    { }
    public virtual void ClearIncident()
    { }
}
