// Stand-in for Unity's Standard Assets (Mobile) Joystick script: the on-screen stick's state. No
// touch screen here, so it stays at rest (no taps, centred) unless code sets it.
using UnityEngine;

public class Joystick : MonoBehaviour
{
    /// <summary>The stick's deflection, each axis in [-1, 1].</summary>
    public Vector2 position;
    public int tapCount;
}
