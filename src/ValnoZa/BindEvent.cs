using ValnoZa;
using System;
using System.Collections;
using UnityEngine;

namespace ValnoZa
{

    /// <summary>
    /// One listener and handler bound to an event key; set by the constructor, so outside code can
    /// only read them.
    /// </summary>
    public class BindEvent
    {
        public int EventType { get; private set; }
        public object Instance { get; private set; }

        public int eventType { get { return EventType; } }
        public object listener { get { return Instance; } }
        public LVEEventHandler handler { get; private set; }

        public BindEvent(int eventType, object listener, LVEEventHandler handler)
        {
            EventType = eventType;
            Instance = listener;
            this.handler = handler;
        }

        public void Cancel()
        {

        }
    }
}
