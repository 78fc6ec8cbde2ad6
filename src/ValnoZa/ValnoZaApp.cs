/*
 * Holds the single application object. Its constructor rejects a second instance, stores the
 * arguments and takes the NetEngine singleton as its network interface. process is the tick that
 * updates MOMTimerManager and then drains EventMgr's queue. destroy resets EventMgr and clears the
 * static pointer so a new app can be built. The connect methods hand an address and a completion
 * callback to the network interface.
 */
namespace ValnoZa
{
    using System; 
    using System.Net.Sockets; 
    
    using UnityEngine;
    

    public class ValnoZaApp
    {

        public static ValnoZaApp app = null; // The singleton KBEngineApp pointer

        // 游戏客户端网络
        private NetEngine _networkInterface; 
        private ValnoZaArgs _args;

        public string currserver = string.Empty;
        public string currstate = string.Empty;

        #region API definition, equal with KBEngine application

        public ValnoZaApp(ValnoZaArgs args)
        {
            if (app != null)
            {
                // The check runs before app is assigned, so a second construction throws and
                // leaves the first instance in place; destroy must run before building another.
                throw new Exception("Only one instance of KBEngineApp!");
            }

            app = this;
            initialize(args);
        }
        /**
            define and setup the engine, register some callbacks
            server communication define: type, hanlder, encoder, decoder by protocol id
        */
        public virtual bool initialize(ValnoZaArgs args)
        {
            _args = args;
            initNetwork();

            // 安装事件 
            installEvents();
            return true;
        }

        #endregion

        #region define inner function

        private void initNetwork()
        {
            _networkInterface = NetEngine.Instance;

        }


        private void installEvents()
        {

        }


        public ValnoZaArgs getInitArgs()
        {
            return _args;
        }

        public virtual void destroy()
        {
            Dbg.WARNING_MSG("KBEngine::destroy()");
            reset();
            app = null;
        }


        public NetEngine networkInterface()
        {
            return _networkInterface;
        }



        public virtual void process()
        {
            //所有的EVENT 在update的时候才进行调用，防止目前的Socks message过程体


            MOMTimerManager.Instance.Update();
            // Timers run before queued events, so events a timer handler queues in this tick are
            // dispatched in the same call, within EventMgr's time budget.
            EventMgr.Instance.Update();      //消息队列
        }

        public virtual void reset()
        {
            // Clears EventMgr's listeners and queue and drops its instance; MOMTimerManager's pool
            // is left untouched.
            EventMgr.Instance.OnApplicationQuit();
        }

        public void login_loginsvr()
        {
        }

        private void fireConnectLoginSucc()
        {
            GameEvent evt = new GameEvent(GameEvent.EVENT_CONNECT_LOGIN_SUCC, this);
            // Triggered immediately rather than queued, so listeners run synchronously on the
            // calling thread.
            EventMgr.Instance.TriggerEvent(evt);//more efficiency

        }

        /// <summary>
        /// 连接登录服务器
        /// </summary>
        public void connectToLoginServer(ConnectServerCompleteDelegate connectCompleteFunc)
        {
            //登录服务器的地址start
            _networkInterface.Connect(_args.ip, _args.port, connectCompleteFunc);

        }

        /// <summary>
        /// Same as connectToLoginServer, but with an explicit address instead of the one in the
        /// init args.
        /// </summary>
        public void connectToServer(string ip,int port, ConnectServerCompleteDelegate connectCompleteFunc)
        {
            //登录服务器的地址start
            _networkInterface.Connect(ip, port, connectCompleteFunc);

        }
        #endregion

    }
}
