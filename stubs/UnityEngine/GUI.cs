// Stand-in for the Unity engine: GUI and GUILayout, the immediate-mode GUI drawn in OnGUI. Nothing is drawn and no
// pointer clicks here: labels draw nothing and buttons are never pressed.
namespace UnityEngine
{
    public sealed class GUILayoutOption
    {
        internal readonly float m_Value;

        internal GUILayoutOption(float value)
        {
            m_Value = value;
        }
    }

    public class GUI
    {
        public static Color color { get; set; } = Color.white;

        public static bool Button(Rect position, string text)
        {
            return false;
        }
    }

    public class GUILayout
    {
        public static void Label(string text, params GUILayoutOption[] options)
        {
        }

        public static bool Button(string text, params GUILayoutOption[] options)
        {
            return false;
        }

        public static GUILayoutOption Height(float height)
        {
            return new GUILayoutOption(height);
        }
    }
}
