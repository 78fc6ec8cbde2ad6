using UnityEngine;

namespace ValnoZa
{
    /// <summary>
    /// 常见的几组 eventype
    /// 0-50
    /// define internal engine event 这些事件由engine内部使用，外部的贴近玩法的不要使用这些事件
    /// 50-100
    /// define logic event   一般只要是跳转逻辑相关的会用到这些定义（比如login / logout）
    /// 
    /// arena event 相关
    /// 
    /// 
    /// 
    /// fm event 相关
    /// 
    /// 
    /// 
    /// dungeon event相关
    /// 
    /// 
    /// 
    /// 
    /// </summary>
    public class GameEvent : IEvent
    {
        //通用定义生命周期
        public const int EVENT_COMMON_UNDEFINED = -1000;    //通用没有定义
        public const int EVENT_COMMON_ERROR = -1;           //通用错误定义
        public const int EVENT_COMMON_COMPLETE = 0;         //完成

        public const int EVENT_COMMON_ASYNC_INVOKE = 1;     //异步调用成功
        public const int EVENT_COMMON_CLOSED = 2;           //通用关闭事件
        public const int EVENT_COMMON_CONNECTED = 3;        //通用连接成功事件

        public const int EVENT_COMMON_DATA = 4;             //通用数据返回，区别于通用数据
        public const int EVENT_COMMON_STOP = 5;             //通用停止
                                                            //******INTERNAL ENGINE EVENT*********
        public const int EVENT_CONNECT_LOGIN_SUCC = 10;     //这个技能push游戏消息的获得（尚待优化）

        
        
        public const int EVENT_COMMON_DATA_INITED = 11;     //服务器通知数据已经初始化完毕
        //**************************
        //logic event definition
        //**************************

        private int key;
        private object sender;  //每一个event 初始化时都会带有sender引用

        //控制数据区量

        public int intData;
        /// <summary>
        /// Holds any object, so readers must cast it back to whatever type the sender stored.
        /// </summary>
        public object data;     //用户所定义的数据,统一,全部暂定使用冗余空间

        /// <summary>
        /// Key and sender are fixed here and have no setters; the caller sets intData and data
        /// afterwards.
        /// </summary>
        public GameEvent(int k, object sender)
        {
            key = k;
            this.sender = sender;

        }  //每一个消息都必须要具有的属性

        //---------------------------
        //实现接口
        //---------------------------

        int IEvent.GetKey()
        {
            // The IEvent members are implemented explicitly, so they can only be called through an
            // IEvent reference, not through a GameEvent variable.
            return key;
        }

        object IEvent.GetSender()
        {
            return this.sender;
        }

        int IEvent.GetInt()
        {
            return intData;
        }

        object IEvent.GetData()
        {
            return data;
        }




    }
}
