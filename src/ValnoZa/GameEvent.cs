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

        //lobby: raised by GameLobbyState on itself; the numbers are LobbyEventType's (CreateRoom and FindRoom listen for 120005/120006 by number)
        public const int LOBBY_REQ_ROOMLIST = 120001;           //进入房间列表，请求房间列表
        public const int LOBBY_UPDATE_ROOMLIST = 120002;        //房间列表返回
        public const int LOBBY_UPDATE_ONE_ROOMLIST = 120003;    //房间人数更新，intData 为房间ID
        public const int LOBBY_UPDATE_ROOMLIST_NEW = 120004;    //推送替换房间
        public const int LOBBY_REQ_CREATE_ROOM = 120005;        //创建房间返回，data 为 ResCreateRoom
        public const int LOBBY_FIND_ROOM_RESULT = 120006;       //查找房间返回，data 为 ResFindRoom
        public const int LOBBY_ENTER_ROOM = 120007;             //进入房间
        public const int LOBBY_REQ_GAME_READY = 120008;         //自己准备
        public const int LOBBY_REQ_CANCEL_READY = 120009;       //自己取消准备
        public const int LOBBY_REQ_KICK_ROOM = 120010;          //踢出房间
        public const int LOBBY_CHANAGE_TEAMTYPE = 120011;       //自己切换队伍
        public const int LOBBY_OTHER_ENTER_ROOM = 120012;       //其他玩家进入房间
        public const int LOBBY_OTHER_EXIT_ROOM = 120013;        //其他玩家退出房间
        public const int LOBBY_OTHER_READY = 120014;            //其他玩家准备
        public const int LOBBY_OTHER_CANCEL_READY = 120015;     //其他玩家取消准备
        public const int LOBBY_OTHER_CHANGE_TEAM = 120016;      //其他玩家切换队伍
        public const int LOBBY_REQ_START_GAME = 120018;         //开始游戏
        public const int LOBBY_REQ_LOCK_SEAT = 120019;          //锁座位
        public const int LOBBY_REQ_UNLOCK_SEAT = 120020;        //解锁座位
        public const int LOBBY_REQ_CHANGE_MAP = 120021;         //变更地图

        //carbon: raised on EventMgr; the numbers are GameEventType's (CatchComponent listens for 1304 by number)
        public const int GAME_EVENT_CARBON_OVER = 1304;                 //游戏结束
        public const int GAME_EVENT_CARBON_ALL_PLAYER_DESTROY = 1305;   //副本玩家全部销毁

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
