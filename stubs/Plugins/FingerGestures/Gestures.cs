// Stand-in for FingerGestures (William Ravaine): the gesture objects that its recognizers hand to
// "OnPinch"/"OnDrag" messages. No touch screen here, so only code that builds one sends it.
public class PinchGesture
{
    /// <summary>Change of the gap between the two fingers since the last frame.</summary>
    public float Delta { get; set; }
}

public class DragGesture
{
}
