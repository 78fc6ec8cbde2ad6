// Stand-in for EasyTouch 3 (Hedgehog Team): the virtual joystick component and its static move
// events. There is no touch screen here: the stick moves only when code sets JoystickTouch, and its
// Update then raises On_JoystickMoveStart, On_JoystickMove (each frame while deflected) and
// On_JoystickMoveEnd, as the touch would.
using UnityEngine;

public class MovingJoystick
{
    public EasyJoystick joystick;
    public string joystickName;
    public Vector2 joystickAxis;
}

public class EasyJoystick : MonoBehaviour
{
    public delegate void JoystickMoveStartHandler(MovingJoystick move);
    public delegate void JoystickMoveHandler(MovingJoystick move);
    public delegate void JoystickMoveEndHandler(MovingJoystick move);

    public static event JoystickMoveStartHandler On_JoystickMoveStart;
    public static event JoystickMoveHandler On_JoystickMove;
    public static event JoystickMoveEndHandler On_JoystickMoveEnd;

    public string JoystickName = "New joystick";
    public bool enable = true;
    public bool isActivated = true;
    public bool showTouch = true;
    public bool showZone = true;
    public bool showDeadZone = true;

    /// <summary>The stick's deflection, each axis in [-1, 1]; zero is the rest position.</summary>
    public Vector2 JoystickTouch { get; set; }

    bool m_Moving;

    void Update()
    {
        if (!enable || !isActivated)
            return;
        Vector2 axis = JoystickTouch;
        bool deflected = axis.x != 0f || axis.y != 0f;
        if (deflected && !m_Moving)
        {
            m_Moving = true;
            if (On_JoystickMoveStart != null)
                On_JoystickMoveStart(Moving(axis));
        }
        if (deflected)
        {
            if (On_JoystickMove != null)
                On_JoystickMove(Moving(axis));
        }
        else if (m_Moving)
        {
            m_Moving = false;
            if (On_JoystickMoveEnd != null)
                On_JoystickMoveEnd(Moving(axis));
        }
    }

    MovingJoystick Moving(Vector2 axis)
    {
        return new MovingJoystick { joystick = this, joystickName = JoystickName, joystickAxis = axis };
    }
}
