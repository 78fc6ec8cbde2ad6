/*
 * MonoBehaviour that gives its GameObject a private EventDispatcher and forwards add, detach and
 * immediate trigger; nothing here queues events or calls the dispatcher's Update.
 */
using UnityEngine;



namespace ValnoZa
{
    public class EventDispatcherProxy : MonoBehaviour
    {

        protected EventDispatcher eventDispatcher = new EventDispatcher();



        public bool AddListener(int eventkey, object listener, LVEEventHandler handler)
        {
            return eventDispatcher.AddListener(eventkey, listener, handler);

        }

        public bool DetachListener(int eventkey, object listener, LVEEventHandler handler)
        {
            return eventDispatcher.DetachListener(eventkey, listener, handler);
        }

        public bool TriggerEvent(IEvent evt)
        {
            return eventDispatcher.TriggerEvent(evt);
        }

    }
}
