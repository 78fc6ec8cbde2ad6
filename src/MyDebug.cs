/*
 * Wraps Unity's Debug logging behind the static isDebug switch, which starts as true. Every
 * overload except the one-argument Log forwards its message only while isDebug is true.
 */
using UnityEngine;

public class MyDebug
{

    public static bool isDebug = true;

    /// <summary>
    /// Discards its message whatever isDebug holds.
    /// </summary>
    public static void Log(object str)
    {
    }

    public static void Log(object str, Object context)
    {
        if (isDebug)
        {
            Debug.Log(str, context);
        }
    }

    public static void LogError(object msg)
    {
        if (isDebug)
        {
            Debug.LogError(msg);
        }
    }

    public static void LogError(object str, Object context)
    {
        if (isDebug)
        {
            Debug.LogError(str, context);
        }
    }

    public static void LogWarning(object msg)
    {
        if (isDebug)
        {
            Debug.LogWarning(msg);
        }
    }

    public static void LogWarning(object msg, Object context)
    {
        if (isDebug)
        {
            Debug.LogWarning(msg, context);
        }
    }
}
