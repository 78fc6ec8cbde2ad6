/*
 * A set of static event channels with zero to four arguments, plus one that returns a value. Each
 * closed generic type has its own static event. So CustomEventHandler<int> and
 * CustomEventHandler<string> never see each other's subscribers. Callers subscribe to customEvent
 * and raise it with ExecuteCustomEvent, which does nothing when there are no subscribers.
 */
using UnityEngine;

public class CustomEventHandler
{
    public static event System.Action customEvent;

    public static void ExecuteCustomEvent()
    {
        if (customEvent != null)
        {
            customEvent();
        }
    }
}
public class CustomEventHandler<T>
{
    public static event System.Action<T> customEvent;

    public static void ExecuteCustomEvent(T value)
    {
        if (customEvent != null)
        {
            customEvent(value);
        }
    }
}

public class CustomEventHandler<T1, T2>
{
    public static event System.Action<T1, T2> customEvent;

    public static void ExecuteCustomEvent(T1 value1, T2 value2)
    {
        if (customEvent != null)
        {
            customEvent(value1, value2);
        }
    }
}

public class CustomEventHandler<T1, T2, T3>
{
    public static event System.Action<T1, T2, T3> customEvent;

    public static void ExecuteCustomEvent(T1 value1, T2 value2, T3 value3)
    {
        if (customEvent != null)
        {
            customEvent(value1, value2, value3);
        }
    }
}

public class CustomEventHandler<T1, T2, T3, T4>
{
    public static event System.Action<T1, T2, T3, T4> customEvent;

    public static void ExecuteCustomEvent(T1 value1, T2 value2, T3 value3, T4 value4)
    {
        if (customEvent != null)
        {
            customEvent(value1, value2, value3, value4);
        }
    }
}

public class CustomFuncEventHandler<TResult>
{
    public static event System.Func<TResult> customEvent;

    /// <summary>
    /// With several subscribers, every one runs but only the last one's return value comes back.
    /// With none, default(TResult) is returned.
    /// </summary>
    public static TResult ExecuteCustomEvent()
    {
        if (customEvent != null)
        {
            return customEvent();
        }
        return default(TResult);
    }
}
