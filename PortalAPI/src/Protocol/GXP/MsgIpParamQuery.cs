/*
 * Queries the Ethernet IP address, subnet mask and gateway with an empty body. The reply bytes are
 * handed whole to IpParameter.setData, which turns each four-byte group into a dotted decimal
 * string.
 */
namespace PortalAPI.Protocol.GXP
{
    /// <summary>
    /// 以太网IP参数查询消息 [0x71]
    /// </summary>
    public class MsgIpParamQuery : BaseMessage
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public MsgIpParamQuery() { }
        /// <summary>
        /// 是否为应答消息
        /// </summary>
        public ReceivedInfo ReceivedMessage
        {
            get
            {
                if (msgBody == null)
                    return null;

                return new ReceivedInfo(msgBody);
            }
        }
        /// <summary>
        /// 收到的消息内容
        /// </summary>
        public class ReceivedInfo : PortalAPI.Core.ReceivedInfo
        {
            /// <summary>
            /// 构造函数
            /// <param name="buff">开始读取数据的Buff</param>
            /// </summary>
            public ReceivedInfo(byte[] buff) : base(buff) { }
            /// <summary>
            /// IP参数（IP地址、子网掩码、网关地址）
            /// </summary>
            public IpParameter IpParam
            {
                get
                {
                    IpParameter ipParam = new IpParameter();
                    // Bytes 0 to 3 become IP, 4 to 7 Subnet and 8 to 11 Gateway. Any string whose
                    // group received no bytes stays null.
                    ipParam.setData(buff);
                    return ipParam;
                }
            }
        }
    }
}
