/*
 * On its first Update, fires a global GameEvent with key 1104 exactly once.
 */
using UnityEngine;
using ValnoZa;

public class SceneActorRoot : MonoBehaviour
{
    private bool hadTrigger = false;
    void Update()
    {
        if (!hadTrigger && transform != null)
        {
            EventMgr.Instance.TriggerEvent(new GameEvent(1104, this));
            hadTrigger = true;
        }
    }
}
