/*
 * Settings handed to ValnoZaApp: buffer limits, a login ip and port with local defaults, a data
 * path and sync options. The getters cast the uint limits to int, so values above int.MaxValue
 * wrap to negative.
 */
namespace ValnoZa
{
    public class ValnoZaArgs
    {
        //消息最大缓冲区个数
        public uint SEND_BUFFER_MAX;
        public uint RECV_BUFFER_MAX;

        // 当前连接的ip地址， 登录地址
        public string ip = "127.0.0.1";
        public int port = 20013;

        public string persistentDataPath = string.Empty;
        public bool syncPlayer = true;
        public int HZ_TICK = 100; //同步心跳频率
        
        public int getRecvBufferSize()
        {
            return (int)RECV_BUFFER_MAX;
        }

        public int getSendBufferSize()
        {
            return (int)SEND_BUFFER_MAX;
        }
    }
}
