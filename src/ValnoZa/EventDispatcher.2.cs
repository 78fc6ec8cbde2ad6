using ValnoZa;
using System;
using System.Collections;
using UnityEngine;

namespace ValnoZa
{

    /// <summary>
    /// 事件触发器
    /// 
    /// 当一个事件触发之后，通过这个类执行响应函数
    /// 
    /// </summary>
    public class EventDispatcher
    {
        /// <summary>
        /// 注册un回调函数
        /// 为解决注册的回调函数，继续另外的对象的方法，而不是本对象的方法
        /// </summary>
        public virtual bool AddListener(int xEventType, System.Object xInstance, LVEEventHandler xHandler)
        {
            // The base dispatcher keeps no listeners and always reports success; subclasses
            // override these members to do real work.
            return  true;
        }

        /// <summary>
        /// 删除回调函数
        /// </summary>

        public virtual bool DetachListener(int xEventType, System.Object xInstance, LVEEventHandler xHandler)
        {
            return true;
        }


        /// <summary>
        /// The base class always returns null here, so callers must handle a null binding.
        /// </summary>
        public virtual BindEvent GetBindEvent(ArrayList xEventList, System.Object xInstance, LVEEventHandler xHandler)
        {
            return null;
        }

        /// <summary>
        /// 触发事件
        /// </summary>

        public virtual bool TriggerEvent(IEvent xEvent)
        {
            return true;
        }

        /// <summary>
        /// 事件加入队列
        /// </summary>

        public virtual bool QueueEvent(IEvent xEvent)
        {
            return true;
        }

        /// <summary>
        /// 是否限制时间处理队列
        /// </summary>
        public bool LimitQueueProcesing { get; set; }
        /// <summary>
        /// 指派的SLOT处理时间
        /// </summary>
        public float QueueProcessTime { get; set; }

        /// <summary>
        /// Does nothing in the base class; a subclass that queues events is expected to drain the
        /// queue here.
        /// </summary>
        public virtual void Update()
        {
            
        }
    }

    /// <summary>
    /// Both properties have private setters and nothing in this class assigns them, so outside code
    /// can only read them.
    /// </summary>
    public class BindEvent
    {
        public int EventType { get; private set; }
        public object Instance { get; private set; }

        public void Cancel()
        {

        }
    }
}
