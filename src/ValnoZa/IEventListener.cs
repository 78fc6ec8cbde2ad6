/*
 * Listener contract: HandleEvent takes an event and returns a boolean result.
 */
namespace ValnoZa
{
    public interface IEventListener
    {
        bool HandleEvent(IEvent evt);
    }
}
