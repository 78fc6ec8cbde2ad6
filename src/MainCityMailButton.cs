/*
 * Asks MailManager to request the unread mail count each time this object becomes enabled.
 */
using UnityEngine;

public class MainCityMailButton : MonoBehaviour {

    void OnEnable()
    {
        MailManager.Instance.ReqUnreadNum();
    }
}
