/*
 * Reader network settings: the server it connects to, its own IP, gateway and port, and a work
 * mode number. reader_MAC is a zero-filled 6-byte array and MAC_Str is a separate text field, so
 * setting one does not update the other.
 */
namespace PortalAPI.EntityClass
{
    /// <summary>
    /// 读写器服务端口信息
    /// </summary>
    public class ReaderServerInfo
    {
        /// <summary>
        /// 目标服务端IP
        /// </summary>
        public string target_IP;
        /// <summary>
        /// 目标服务端端口
        /// </summary>
        public int target_Port;
        /// <summary>
        /// 工作模式 = (0:Static  1:DHCP )
        /// </summary>
        public int work_Mode;
        /// <summary>
        /// 读写器终端IP
        /// </summary>
        public string reader_IP;
        /// <summary>
        /// 读写器终端网关
        /// </summary>
        public string reader_GateWay;
        /// <summary>
        /// 读写器终端端口
        /// </summary>
        public int reader_Port;
        /// <summary>
        /// 读写器地址
        /// </summary>
        public byte[] reader_MAC = new byte[6];
        public string MAC_Str;

        public byte[] receiveBuf;
    }
}
