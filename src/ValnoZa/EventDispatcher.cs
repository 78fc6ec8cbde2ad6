/*
 * Routes events to handlers by integer key. Each key maps to a list of BindEvent entries, each
 * pairing a listener object with a handler. TriggerEvent calls those handlers at once, while
 * QueueEvent defers an event until Update. Update first applies pending removals, then drains the
 * thread-synchronized queue. It can stop early once a per-call time budget is spent, leaving the
 * rest for the next call.
 */
using System.Collections;
using System;

using System.Collections.Generic;
using UnityEngine;

namespace ValnoZa
{
    public class EventDispatcher
    {
        /// <summary>
        /// 限制在一帧之內執行最大總時間
        /// </summary>
        public bool LimitQueueProcesing;
        /// <summary>
        /// Budget in seconds, measured with Time.realtimeSinceStartup; it is only checked when
        /// LimitQueueProcesing is true.
        /// </summary>
        public float QueueProcessTime;

        /// <summary>主消息中心</summary>
        protected Queue m_eventQueue;
        /// <summary>
        /// Maps an int key to an ArrayList of BindEvent. A key stays in the table after its last
        /// listener is detached, so QueueEvent still accepts that key.
        /// </summary>
        protected Hashtable listenerTable = new Hashtable();

        /// <summary>
        /// 去除列表
        /// </summary>
        protected List<BindEvent> RemoveList = new List<BindEvent>();

        public EventDispatcher()
        {
            // Queue.Synchronized serializes Enqueue calls from other threads with the Dequeue
            // calls made in Update.
            m_eventQueue = Queue.Synchronized(new Queue());
        }

        #region 添加/删除监听器
        public bool AddListener(int eventkey, object listener, LVEEventHandler handler)
        {
            // Only a null listener is refused; the handler is stored as given.
            if (listener == null)
            {
                GameLog.Log("Event Manager: AddListener failed due to no listener or event key specified.");
                return false;
            }
            if (!listenerTable.ContainsKey(eventkey))
            {
                listenerTable.Add(eventkey, new ArrayList());
            }

            ArrayList listenArrray = listenerTable[eventkey] as ArrayList;

            BindEvent find = GetBindEvent(listenArrray, listener, handler);


            // A non-null result already means the same listener, compared by reference, and the
            // same handler are bound to this key, so the pair is never stored twice.
            if (find != null && listenArrray.Contains(find))
            {
                GameLog.Log("Event Manager: Listener: " + listener.GetType().ToString()
                       + " is already in list for event: " + eventkey.ToString());
                return false;

            }

            BindEvent res = new BindEvent(eventkey, listener, handler);

            listenArrray.Add(res);


            return true;

        }

        /// <summary>
        /// 移除/Detach 与 Remove 沒有什么区别的
        /// </summary>
        /// <param name="eventKey"></param>
        /// <param name="listener"></param>
        /// <param name="handler"></param>
        /// <returns></returns>
        public bool DetachListener(int eventKey, object listener, LVEEventHandler handler)
        {
            // The inner result is discarded, so this reports true even when nothing was bound.
            DetachListener_(eventKey, listener, handler);


            return true;
        }

        /// <summary>
        /// 移除监听器
        /// </summary>
        /// <param name="eventKey"></param>
        /// <param name="listener"></param>
        /// <param name="handler"></param>
        protected bool DetachListener_(int eventKey, object listener, LVEEventHandler handler)
        {
            if (!listenerTable.ContainsKey(eventKey))
                return false;

            ArrayList listenList = listenerTable[eventKey] as ArrayList;

            //对于可能已经被移除的监听器处理

            BindEvent find = GetBindEvent(listenList, listener, handler);
            // Removes at most one binding; AddListener's duplicate check keeps a pair from
            // appearing more than once.
            if (find == null) return false;

            listenList.Remove(find);

            return true;
        }

        //lazy dispose

        protected void DoRemove()
        {
            // Bindings placed in RemoveList are detached here, at the start of Update and before
            // any queued event is dispatched.
            foreach (BindEvent b in RemoveList)
            {
                DetachListener_(b.eventType, b.listener, b.handler);

            }

            RemoveList.Clear();
        }

        public BindEvent GetBindEvent(ArrayList listenerList, object listener, LVEEventHandler handler)
        {
            foreach (BindEvent bind in listenerList)
            {
                if (bind.listener == listener && bind.handler == handler)
                    return bind;
            }

            return null;
        }

        #endregion

        #region 发送/触发事件

        public bool TriggerEvent(IEvent evt)
        {
            bool ret = false;

            if (evt == null)
            {
                // A null event is logged and reported as not handled.
                Debug.Log("Error");
                return false;
            }


            int key = evt.GetKey();
            if (!listenerTable.ContainsKey(key))
            {
                return false;
            }

            // Handlers run over a copied array. A handler that adds or detaches listeners during
            // dispatch therefore does not disturb this loop, and the change applies from the next
            // trigger.
            BindEvent[] listeners = (listenerTable[key] as ArrayList).ToArray(typeof(BindEvent)) as BindEvent[];

            foreach (BindEvent bind in listeners)
            {
                //触发回掉
                bind.handler.Invoke(evt);

                // True once any handler has run. An exception thrown by a handler propagates and
                // skips the handlers after it.
                ret = true;
            }
            return ret;

        }

        #endregion

        #region 收到消息时先添加到队列中，这是为了保证消息在Update中触发

        public bool QueueEvent(IEvent evt)
        {
            // Listeners are checked only at enqueue time. If they are gone by the time Update
            // dequeues the event, TriggerEvent returns false and the event is just logged.
            if (!listenerTable.ContainsKey(evt.GetKey()))
            {
                GameLog.Log("EventMgr: QueueEvent failed due to no listeners for event: " + evt.GetKey().ToString());
                return false;
            }

            m_eventQueue.Enqueue(evt);

            return true;
        }

        #endregion

        #region Update 主程序中 update 锁需要实现

        /// <summary>
        /// 统一更新
        /// </summary>
        public virtual void Update()
        {

            //首先移除需要处理的节点
            DoRemove();

            float elapsed = 0;
            // Real time since startup, unaffected by Time.timeScale; elapsed is measured from the
            // start of this call.
            float startTime = Time.realtimeSinceStartup;

            while (m_eventQueue.Count > 0)
            {

                // Checked before each dequeue, so at least one event is handled per call even with
                // a zero budget. For example, with QueueProcessTime 0.005, dispatching continues
                // until more than 5 ms has been measured, and the rest stay queued.
                if (LimitQueueProcesing && elapsed > QueueProcessTime)
                {
                    return;
                }

                IEvent evt = m_eventQueue.Dequeue() as IEvent;

                // An event nobody handled is only logged, not requeued.
                if (!TriggerEvent(evt))
                    GameLog.Log("Error when processing event: " + evt.GetKey().ToString()
                       );

                if (LimitQueueProcesing)
                {
                    elapsed = Time.realtimeSinceStartup - startTime;
                }
            }
        }

        #endregion
    }


}
