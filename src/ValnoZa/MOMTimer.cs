/*
 * A timer driven by MOMTimerManager. Start records Time.time and puts the timer in the manager's
 * pool, whose Update calls this Update on every tick. Once more than TimeElapsed seconds have
 * passed since the last firing, it calls Handlers, or HandlersWithPara when a parameter was given,
 * and moves the reference time forward. Infinite timers keep firing. Others count loopTimes down
 * and stop themselves on the first expired check after it reaches zero.
 */
using UnityEngine;

namespace ValnoZa
{
    //in order to deal with the timer , the timer is efficiency , but this is not the excellent timer
    //timer data is stored in the memory , need to be deleted when the process is finished
    public class MOMTimer
    {
        public event TimeEventHandler Handlers;
        public event TimeEventHandlerWithPara HandlersWithPara;
        
        /// <summary>
        /// Interval in seconds between firings. It is compared with Time.time, so it follows scaled
        /// game time.
        /// </summary>
        protected float timeElapsed;    //必要参数单位：秒s
        protected bool isInfinite;      //is 无限loop
        protected float timeLastCall;
        protected object parameter;

        protected float timeWhenStart;
        protected bool isStart = false;
        /// <summary>
        /// Remaining firings for a non-infinite timer; only the callTimes constructor sets a value
        /// other than 1.
        /// </summary>
        protected int loopTimes = 1;       //loopTimes default = 1

        ///<summary>Timer自动运行，并执行回调事件类</summary>
        /// <param name="time">事件运行时间 单位-秒</param>
        public MOMTimer(float time)
        {
            this.timeElapsed = time;
        }


        public MOMTimer(float time, object param)
        {
            this.timeElapsed = time;
            parameter = param;
        }

        ///<param name="bInfinite">是否无限循环计时</param>
        public MOMTimer(float time, bool bInfinite)
        {
            this.timeElapsed = time;
            this.isInfinite = bInfinite;
        }

        public MOMTimer(float time, bool bInfinite, object param)
        {
            this.timeElapsed = time;
            this.isInfinite = bInfinite;
            this.parameter = param;
        }

        /// <param name="callTimes">定时器执行次数</param>
        public MOMTimer(float time, int callTimes)
        {
            this.timeElapsed = time;
            this.loopTimes = callTimes;
        }

        /// <summary>
        /// 时间间隔
        /// </summary>
        public float TimeElapsed
        {
            get
            {
                return timeElapsed;
            }
            set
            {
                timeElapsed = value;
            }
        }

        /// <summary>
        /// 获取 存在时间
        /// </summary>
        public float TimeExisted
        {
            get
            {
                if (isStart)
                {
                    // Game-time seconds since Start; 0 after Stop because isStart is cleared.
                    return Time.time - timeWhenStart;
                }
                else
                {
                    return 0;
                }
            }
        }

        ///<summary>开始计时</summary>
        public virtual void Start()
        {
            timeWhenStart = Time.time;
            timeLastCall = timeWhenStart;
            // Each call takes a fresh pool slot, so starting twice updates the timer twice per
            // tick. If all 512 slots are full, the timer is not registered and never fires.
            MOMTimerManager.Instance.AddTimer(this);
            isStart = true;
        }
        /// <summary>
        /// rebind the event
        /// </summary>
        public void ReStart()
        {
            // Only refills a spent count to one firing. It does not re-register with the manager,
            // so after the automatic Stop, Start is also needed.
            if (loopTimes == 0)
            {
                loopTimes = 1;
            }
        }


        ///<summary>暂停计时</summary>
        public virtual void Stop()
        {
            MOMTimerManager.Instance.RemoveTimer(this);
            isStart = false;          
        }


        /// <summary>
        /// 更新 保持与时间管理器时间同步
        /// </summary>
        public virtual void Update()
        {
            // Strict comparison against the last firing time. With TimeElapsed 2 and a last call
            // at 10, it fires on the first tick after 12, say 12.02. That tick becomes the new
            // reference, so late ticks shift every later firing.
            if (Time.time - timeLastCall > timeElapsed)
            {
                if (isInfinite)
                {
                    CallHandlers();
                }
                else if (loopTimes > 0)
                {
                    CallHandlers();
                    loopTimes--;
                }
                else
                {
                    // A counted timer stops one interval after its last firing. With callTimes 2,
                    // it fires when the first and second intervals expire, and the third expiry
                    // calls Stop.
                    Stop();
                }
            }

        }

        ///<summary>调用</summary>
        protected virtual void CallHandlers()
        {
            // The parameter's nullness alone picks the event. That event needs a subscriber, since
            // invoking an event with none throws NullReferenceException.
            if (parameter == null)
            {
                Handlers();
            }
            else
            { 
                HandlersWithPara(parameter);
            }
            timeLastCall = Time.time;
        }

    }
}
