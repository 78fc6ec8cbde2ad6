/*
 * Animation-end hook that destroys its grandparent object and then calls the stored callback once
 * with uid, clearing it so a second call does nothing.
 */
using UnityEngine;

public class TipAnimator :MonoBehaviour {

    public IncidentAwardEffectManager.PlayCompleteCallBack callBack;
    public ulong uid;

    public void MoveCompleteHandler() {
        GameObject.Destroy(transform.parent.parent.gameObject);
        if (callBack != null)
        {
            callBack(uid);
        }
        callBack = null;
    }
}
