/*
 * Event contract exposing a key, sender, integer value and data payload.
 */
namespace ValnoZa
{
    public interface IEvent
    {
        int GetKey();
        object GetSender();
        int GetInt();
        object GetData();
    }
}
