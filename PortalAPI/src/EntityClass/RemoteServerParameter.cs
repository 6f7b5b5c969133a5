/*
 * Remote server settings: protocol mode, address, port, interval, URL and credentials. Interval
 * counts 100 ms steps, so 10 means one second. Url starts empty, while UserName and PassWord start
 * null.
 */
namespace PortalAPI.EntityClass
{
    public class RemoteServerParameter
    {
        /// <summary>
        /// 通讯协议
        /// </summary>
        public ServerMode serverMode;
        /// <summary>
        /// 服务器IP
        /// </summary>
        public string IP;
        /// <summary>
        /// 服务器端口
        /// </summary>
        public ushort Port;
        /// <summary>
        /// 心跳包或发送间隔频率,单位100ms
        /// </summary>
        public int Interval;
        /// <summary>
        /// Url地址
        /// </summary>
        public string Url="";
        /// <summary>
        /// 用户名 UDP时为目的端口
        /// </summary>
        
        public string UserName;
        /// <summary>
        /// 密码
        /// </summary>
        public string PassWord;
        

    }
}
