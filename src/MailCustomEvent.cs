/*
 * Static relay that lets a mail row announce which mail to show. ExecuteShowOneMail does nothing
 * when no listener is subscribed.
 */
using System;
using UnityEngine;

public class MailCustomEvent  {

    public static event Action<torvatra.EmailInfo> showOneMailEvent;

    public static void ExecuteShowOneMail(torvatra.EmailInfo info)
    {
        if (showOneMailEvent != null)
            showOneMailEvent(info);
    }
}
