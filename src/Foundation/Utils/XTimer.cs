/*
 * Global timer that runs without a MonoBehaviour; its owner must call Update once per frame.
 * Update scales Time.deltaTime by TimeScale, then ticks time-based timeouts, per-frame update
 * handlers and frame-delayed callbacks, in that order. Timeouts and frame delays are keyed by
 * their handler. Each collection applies queued additions and removals before and after its pass,
 * so callbacks can change it during iteration. createTimer is separate: it uses
 * System.Timers.Timer and depends on neither Update nor TimeScale.
 */
using System;
using Foundation.Generic;
using UnityEngine;
using System.Collections.Generic;
using System.Timers;

namespace Foundation.Utils
{
    //不继承Mono写的一个全局定时器。UI界面也可以使用这个。
    public class XTimer
    {
        //定时器中使用的回调函数
        public delegate void TimeoutHandler(object vo);

        //FrameInfo，在让一个回调函数延迟n帧执行时，使用FrameInfo存储其帧数数据
        private class FrameInfo
        {
            //做帧延迟的方法，
            public XTimer.TimeoutHandler m_fn;

            //已经过的帧数
            public int m_elapsedFrame;

            //总帧数
            public int m_totalFrame;

            //回调方法的参数
            public object m_vo;

            //重置FrameInfo
            public void Reset()
            {
                this.m_fn = null;
                this.m_totalFrame = 0;
                this.m_elapsedFrame = 0;
                this.m_vo = null;
            }
        }

        //TimerInfo 设置定时器时，使用的定时器信息
        private class TimerInfo
        {
            //回调函数
            public XTimer.TimeoutHandler m_fn;

            //已经历时间
            public float m_elapsedTime;

            //总时间
            public float m_totalTime;

            //回调函数参数	
            public object m_vo;

            //是否是重复执行回调
            public bool m_repeat;

            //重置TimerInfo
            public void Reset()
            {
                this.m_elapsedTime = 0f;
                this.m_totalTime = 0f;
                this.m_vo = null;
                this.m_fn = null;
            }
        }

        //游戏内更新动画的回调
        public delegate bool UpdateHandler(float deltaTime);

        //时间流逝的比例
        private float m_timeScale = 1f;

        //定时器，使用SafeMap可以安全的操作数据
        private MapSafe<XTimer.TimeoutHandler, XTimer.TimerInfo> m_timeOutList = new MapSafe<XTimer.TimeoutHandler, XTimer.TimerInfo>();
        //我们可以使用这个函数，让一个回调，延迟n帧执行。
        private MapSafe<XTimer.TimeoutHandler, XTimer.FrameInfo> m_frameDelayHandleMap = new MapSafe<XTimer.TimeoutHandler, XTimer.FrameInfo>();

        //游戏内的动画更新回调
        private ListSafe<XTimer.UpdateHandler> m_updateList = new ListSafe<XTimer.UpdateHandler>();

        public float TimeScale
        {
            get
            {
                return this.m_timeScale;
            }
            set
            {
                // Zero or negative values are ignored, so setting the scale to 0 does not pause
                // timers.
                if (value > 0f)
                {
                    this.m_timeScale = value;
                }
            }
        }


        //设置一个定时器
        //intervalTime 时间（秒）
        //repeat 是否是重复执行的
        public void SetTimeout(float intervalTime, XTimer.TimeoutHandler fn, object vo = null, bool repeat = false)
        {
            XTimer.TimerInfo timerInfo = new XTimer.TimerInfo();
            timerInfo.m_elapsedTime = 0f;
            timerInfo.m_totalTime = intervalTime;
            timerInfo.m_fn = fn;
            timerInfo.m_vo = vo;
            timerInfo.m_repeat = repeat;

            // Keyed by fn, so a handler maps to one timer entry, and RemoveTimeout uses the same
            // key.
            this.m_timeOutList.AddLazy(fn, timerInfo);
        }

        //移除定时器
        public void RemoveTimeout(XTimer.TimeoutHandler fn)
        {
            this.m_timeOutList.DeleteLazy(fn);
        }

        //添加回调
        public void AddUpdateHandler(XTimer.UpdateHandler handler)
        {
            // Cancels a pending removal first, then queues the add only if the handler is neither
            // active nor already queued, so it is never listed twice.
            this.m_updateList.listRemove.Remove(handler);
            if (!this.m_updateList.list.Contains(handler) && !this.m_updateList.listAdd.Contains(handler))
            {
                this.m_updateList.listAdd.Add(handler);
            }
        }

        //移除回调
        public void RemoveUpdateHandler(XTimer.UpdateHandler handler)
        {
            // Drops a queued add; a removal is queued only for a handler already in the active
            // list.
            this.m_updateList.listAdd.Remove(handler);
            if (this.m_updateList.list.Contains(handler))
            {
                this.m_updateList.listRemove.Add(handler);
            }
        }

        //检查每个定时器
        private void TickTimeout(float deltaTime)
        {
            // Applies changes queued since the last tick before iterating.
            this.m_timeOutList.ProcCached();

            //遍历
            foreach (KeyValuePair<XTimer.TimeoutHandler, XTimer.TimerInfo> pair in this.m_timeOutList)
            {
                XTimer.TimeoutHandler key = pair.Key;
                XTimer.TimerInfo value = pair.Value;
                value.m_elapsedTime += deltaTime;
                // Example: a total of 1 with 0.6-second frames fires on the second tick, at 1.2. A
                // repeating timer then restarts from 0, so the 0.2 overshoot is not carried over.
                if (value.m_elapsedTime >= value.m_totalTime)
                {
                    if (!value.m_repeat)
                    {
                        //从定时器中移除
                        m_timeOutList.DeleteLazy(key);
                    }
                    else
                    {
                        value.m_elapsedTime = 0f;
                    }
                    key(value.m_vo);
                }
            }

            this.m_timeOutList.ProcCached();
        }

        private void TickFrame()
        {
            this.m_frameDelayHandleMap.ProcCached();

            foreach (KeyValuePair<XTimer.TimeoutHandler, XTimer.FrameInfo> pair in this.m_frameDelayHandleMap)
            {
                XTimer.TimeoutHandler key = pair.Key;
                XTimer.FrameInfo value = pair.Value;
                value.m_elapsedFrame++;
                // Because the test is >, an m_totalFrame of 0 fires on the first tick, and n fires
                // on tick n+1.
                if (value.m_elapsedFrame > value.m_totalFrame)
                {
                    key(value.m_vo);

                    //移除
                    this.m_frameDelayHandleMap.DeleteLazy(key);
                }
            }

            this.m_frameDelayHandleMap.ProcCached();
        }

        //管理游戏内所有回调
        private void TickUpdate(float deltaTime)
        {
            m_updateList.ProcAddAndRemove();

            foreach (var cbFunc in m_updateList.list)
            {
                // A handler that returns true is finished and is removed after the loop.
                if (cbFunc(deltaTime))
                {
                    m_updateList.listRemove.Add(cbFunc);
                }
            }

            m_updateList.ProcAddAndRemove();
        }

        //更新
        public void Update()
        {
            //deltaTime 获取相对于最后一次检查消耗的时间,时间缩放值
            float deltaTime = Time.deltaTime * this.m_timeScale;

            // All three ticks use the same scaled delta, but frame delays count ticks, so
            // TimeScale does not affect them.
            this.TickTimeout(deltaTime);

            this.TickUpdate(deltaTime);

            this.TickFrame();
        }

        public System.Timers.Timer createTimer(int nInterval, Action fCallback)
        {
            // The interval is in milliseconds, and AutoReset false makes the timer fire once.
            System.Timers.Timer timer = new System.Timers.Timer(nInterval);
            timer.AutoReset = false;
            // Elapsed is raised on a thread-pool thread, so fCallback runs off Unity's main thread
            // and must not touch Unity objects directly.
            timer.Elapsed += (o, e) =>
            {
                fCallback();
            };
            timer.Enabled = true;

            // Returned so the caller can stop or dispose the timer before it fires.
            return timer;
        }

    }

}
