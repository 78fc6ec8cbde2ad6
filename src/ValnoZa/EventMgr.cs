/*
 * A process-wide EventDispatcher singleton, built on first access to Instance. ValnoZaApp.process
 * drives its Update, and ValnoZaApp.reset clears it. Static luaDispatchEvent fires an event
 * immediately, and luaSetFireWholeEvent sets a global flag.
 */
using UnityEngine;


namespace ValnoZa
{
    public class EventMgr : EventDispatcher
    {        

        private EventMgr()
        {

        }

        private static EventMgr instance = null;

        public static EventMgr Instance

        {
            get
            {
                if (instance == null)
                {
                    instance = new EventMgr();

                }
                return instance;

            }
        }

        public void OnApplicationQuit()
        {
            listenerTable.Clear();
            m_eventQueue.Clear();
            // After clearing, nulling instance makes the next Instance access build a fresh, empty
            // manager.
            instance = null;
        }

        //--------------------------------------
        //  lua dispatch/ lua交互扩展 for service g
        //--------------------------------------
        public static void luaDispatchEvent(int eventType, int data, int voidData)
        {
            EventMgr inst = EventMgr.Instance;


            // The sender is DmLuaExt.Instance; voidData goes into data as a boxed int, data goes
            // into intData, and the event is triggered at once rather than queued.
            GameEvent evt = new GameEvent(eventType, DmLuaExt.Instance);
            evt.data = voidData;
            evt.intData = data;


            inst.TriggerEvent(evt);

        }

        public static bool FIRE_WHOLE_EVENT = false;
        public static void luaSetFireWholeEvent(bool val)
        {
            FIRE_WHOLE_EVENT = val;
        }

    }







}
