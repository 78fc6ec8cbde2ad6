// Stand-in for the Unity engine: Input and KeyCode. There are no input devices here: no key is ever pressed and
// every axis reads 0. A mouse button is pressed and released only by a test (Press, Release: the stand-in's own API),
// at a position that mousePosition then reads; until then the mouse stays at (0, 0).
namespace UnityEngine
{
    public enum KeyCode
    {
        Escape = 27,
        Delete = 127
    }

    public static class Input
    {
        static Vector3 s_MousePosition;
        static readonly bool[] s_Held = new bool[3];
        static readonly int[] s_DownFrame = new int[3];
        static readonly int[] s_UpFrame = new int[3];

        /// <summary>Presses a mouse button at a screen position: GetMouseButtonDown is true in the next frame, GetMouseButton
        /// until the release. What Physics put under the pointer stays only if the pointer stays where it was.</summary>
        public static void Press(int button, Vector3 position)
        {
            MoveTo(position);
            s_Held[button] = true;
            s_DownFrame[button] = Time.s_FrameCount + 1;
        }

        /// <summary>Releases a mouse button at a screen position: GetMouseButtonUp is true in the next frame.</summary>
        public static void Release(int button, Vector3 position)
        {
            MoveTo(position);
            s_Held[button] = false;
            s_UpFrame[button] = Time.s_FrameCount + 1;
        }

        static void MoveTo(Vector3 position)
        {
            if (position != s_MousePosition)
                Physics.s_UnderPointer.Clear();
            s_MousePosition = position;
        }

        internal static void Reset()
        {
            s_MousePosition = Vector3.zero;
            Physics.s_UnderPointer.Clear();
            for (int i = 0; i < s_Held.Length; i++)
            {
                s_Held[i] = false;
                s_DownFrame[i] = s_UpFrame[i] = 0;
            }
        }

        public static Vector3 mousePosition
        {
            get { return s_MousePosition; }
        }

        public static bool GetMouseButton(int button)
        {
            return s_Held[button];
        }

        public static bool GetMouseButtonDown(int button)
        {
            return s_DownFrame[button] == Time.s_FrameCount && s_DownFrame[button] > 0;
        }

        public static bool GetMouseButtonUp(int button)
        {
            return s_UpFrame[button] == Time.s_FrameCount && s_UpFrame[button] > 0;
        }

        public static bool GetKeyDown(KeyCode key)
        {
            return false;
        }

        public static bool GetKeyDown(string name)
        {
            return false;
        }

        public static bool GetButtonDown(string buttonName)
        {
            return false;
        }

        public static float GetAxis(string axisName)
        {
            return 0f;
        }
    }
}
