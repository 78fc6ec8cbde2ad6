/// <summary>
/// Holds a single static Action, null until some code assigns it.
/// </summary>
public class ActivityTrigger
{
    public static System.Action takeAwardComplete;
}
