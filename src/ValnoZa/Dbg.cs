using UnityEngine;

namespace ValnoZa
{
    /// <summary>
    /// Engine-side log helper: every message goes to the Unity console with its level.
    /// </summary>
    public class Dbg
    {
        public static void DEBUG_MSG(object s)
        {
            Debug.Log(s);
        }

        public static void WARNING_MSG(object s)
        {
            Debug.LogWarning(s);
        }
    }
}
