using UnityEngine;

/// <summary>
/// Reports the game's tracked events (login, payment, skill use, leaving a scene, quitting). The
/// analytics SDK these went to is not part of the client, so each event is written to the log with
/// the time since start-up and its values.
/// </summary>
public class EventManager
{
    private static EventManager s_instance = null;

    public static EventManager Instance
    {
        get
        {
            if (s_instance == null)
            {
                s_instance = new EventManager();
            }
            return s_instance;
        }
    }

    private EventManager()
    {
    }

    public void TriggerEvent(EventTypeEnum type, EventArg arg)
    {
        Debug.Log(string.Format("[Event] {0:F2} {1}({2})", Time.realtimeSinceStartup, type, arg));
    }

    /// <summary>
    /// An event with no values.
    /// </summary>
    public void TriggerEvent1(EventTypeEnum type)
    {
        TriggerEvent(type, new EventArg());
    }
}
