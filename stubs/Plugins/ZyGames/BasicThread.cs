// Stand-in for the Scut client library (ZyGames.Framework.Thread.BasicThread): a worker whose Main
// runs on its own background thread until the subclass sees the terminate flag.
namespace ZyGames.Framework.Thread
{
    public abstract class BasicThread
    {
        System.Threading.Thread m_Thread;
        volatile bool m_Terminate;

        protected abstract void Main();

        protected bool IsTerminateFlagSet()
        {
            return m_Terminate;
        }

        public void SetTerminateFlag()
        {
            m_Terminate = true;
        }

        /// <summary>Starts Main on a new background thread named after the subclass.</summary>
        public void Run()
        {
            m_Thread = new System.Threading.Thread(Main);
            m_Thread.IsBackground = true;
            m_Thread.Name = GetType().Name;
            m_Thread.Start();
        }
    }
}
