// Stand-in for the Unity engine: UnityEngine.Events (UnityAction delegates and UnityEvent, the runtime-listener lists that UI widgets fire).
using System;
using System.Collections.Generic;

namespace UnityEngine.Events
{
    public delegate void UnityAction();

    public delegate void UnityAction<T0>(T0 arg0);

    /// <summary>
    /// The listener list shared by UnityEvent and UnityEvent&lt;T0&gt;. Invoke runs the listeners that were
    /// registered when it started, in the order they were added; one added during an Invoke runs from the next one.
    /// Not [Serializable]: a widget copied by Instantiate keeps its own new, empty event, as Unity copies only the
    /// listeners set in the editor (here there are none).
    /// </summary>
    public abstract class UnityEventBase
    {
        readonly List<Delegate> m_Calls = new List<Delegate>();

        internal void AddCall(Delegate call)
        {
            if (call != null)
                m_Calls.Add(call);
        }

        internal void RemoveCall(Delegate call)
        {
            // Unity removes every registration of the same target and method.
            m_Calls.RemoveAll(d => d.Equals(call));
        }

        public void RemoveAllListeners()
        {
            m_Calls.Clear();
        }

        internal Delegate[] Snapshot()
        {
            return m_Calls.ToArray();
        }
    }

    public class UnityEvent : UnityEventBase
    {
        public void AddListener(UnityAction call)
        {
            AddCall(call);
        }

        public void RemoveListener(UnityAction call)
        {
            RemoveCall(call);
        }

        public void Invoke()
        {
            foreach (Delegate d in Snapshot())
                ((UnityAction)d)();
        }
    }

    public abstract class UnityEvent<T0> : UnityEventBase
    {
        public void AddListener(UnityAction<T0> call)
        {
            AddCall(call);
        }

        public void Invoke(T0 arg0)
        {
            foreach (Delegate d in Snapshot())
                ((UnityAction<T0>)d)(arg0);
        }
    }
}
