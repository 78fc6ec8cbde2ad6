/*
 * A MonoBehaviour that survives scene loads and, once per frame, ticks the static timer and then
 * runs and empties the deferred-call queue.
 */
using UnityEngine;
using Foundation;
using Foundation.Utils;



namespace Foundation
{
    /// <summary>
    /// 封装Unity的基本功能
    /// </summary>
    public class Facade : MonoBehaviour
    {       

        /// <summary>
        /// 时间系统
        /// </summary>
        public static XTimer g_timer = new XTimer();

        /// <summary>
        /// 延迟执行队列，用于需要后项目设置，但是前项目早加载的情况
        /// </summary>
        public static LazyExcQueue g_lazyQueue = new LazyExcQueue();

        void Awake()
        {
            //跨Level操作
            GameObject.DontDestroyOnLoad(gameObject);
        }

        void Update()
        {            
            g_timer.Update();
            // Runs after the timer tick, so callbacks that a timer handler appends here run in the
            // same frame.
            g_lazyQueue.Execute();
        }


    }
}
