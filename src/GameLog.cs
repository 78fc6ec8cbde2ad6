using UnityEngine;

public class GameLog
{
    public static bool isDebugBuild = true;

    // Outputs a message to device console
    public static void Log(object message)
    {
        // Plain messages are dropped when isDebugBuild is false; warnings and errors always reach
        // the console.
        if (isDebugBuild)
        {          
                Debug.Log(message);

        }

    }

    public static void LogError(object message)
    {
        Debug.LogError(message);
    }

    // Outputs a warning to device console
    public static void LogWarning(object message)
    {
        Debug.LogWarning(message);
    }

    public static void Break()
    {
        Debug.Break();
    }

    /// <summary>
    /// Has an empty body, so calls do nothing.
    /// </summary>
    public static void WriteFileLog( string message ) //in the play Store is forbidden this function do not use it
    {
        //1 in order to debug
        //2 release in google play must delete it
    }

}
