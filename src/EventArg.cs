using System.Text;

/// <summary>
/// The values that go with one EventManager event, in the order the caller gives them, e.g.
/// (order number, pay id, money, currency, diamonds, pay channel) for PayEvent.
/// </summary>
public class EventArg
{
    public object[] args;

    public EventArg(params object[] args)
    {
        this.args = args ?? new object[0];
    }

    public override string ToString()
    {
        StringBuilder sb = new StringBuilder();
        for (int i = 0; i < args.Length; i++)
        {
            if (i > 0)
            {
                sb.Append(", ");
            }
            sb.Append(args[i]);
        }
        return sb.ToString();
    }
}
