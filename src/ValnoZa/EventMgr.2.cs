/*
 * Provides one process-wide EventDispatcher, created lazily the first time Instance is read, plus
 * static entry points that Lua reaches through Lua_ValnoZa_EventMgr. luaDispatchEvent packs a Lua
 * event ID, handler ID and state number into a LuaEvent and queues it on the singleton.
 * luaSetFireWholeEvent changes the static FIRE_WHOLE_EVENT flag.
 */
namespace ValnoZa
{
    /// <summary>
    /// 全局事件管理器
    /// 
    /// 结构和局部的略有不同
    /// 加入一个统一的动态 事件处理
    /// 
    /// </summary>
    public class EventMgr : EventDispatcher
    {
        static EventMgr mInstance;
        public static EventMgr  Instance
        {
            get
            {
                if (mInstance == null)
                {
                    mInstance = new EventMgr();
                }

                return mInstance;
            }
        }

        /// <summary>
        /// Private, so the Instance getter is the only way to create an EventMgr.
        /// </summary>
        private EventMgr()
        {
        }

        public static bool FIRE_WHOLE_EVENT;
        /// <summary>
        /// call by lua 
        /// </summary>
        /// <param name="eventType"></param>
        /// <param name="handlerId"></param>
        /// <param name="L"></param>
        public static void luaDispatchEvent(int eventType, int handlerId, int L)
        {
            LuaEvent luaEvent = new LuaEvent();
            luaEvent.eventId = eventType;
            luaEvent.handlerId = handlerId;
            luaEvent.L = L;
            // Queued rather than triggered, so handlers run when the dispatcher works through its
            // queue, not during this call.
            EventMgr.Instance.QueueEvent(luaEvent);
        }
        /// <summary>
        /// call by lua
        /// </summary>
        /// <param name="bActive"></param>
        public static void luaSetFireWholeEvent(bool bActive)
        {
            // Only an actual change is stored and logged. Setting true twice logs once.
            if ( FIRE_WHOLE_EVENT != bActive)
            {
                EventMgr.FIRE_WHOLE_EVENT = bActive;

                Util.LogUtil.Log("FIRE_WHOLE_EVENT:" + EventMgr.FIRE_WHOLE_EVENT);
            }
        }

        public void OnApplicationQuit()
        {

        }
    }
}
