/*
 * Converts Ethernet settings between dotted decimal strings and a 12-byte block, and sends that
 * block as the body of the IP configuration request. getData packs IP, Subnet and Gateway in that
 * order for MsgIpParamConfig, while setData unpacks a reply the same way for MsgIpParamQuery.
 * StatusCode on the configuration message gives Timeout before a reply, Success for a 0x00 result
 * byte and Failed otherwise.
 */
using System;
namespace PortalAPI.Protocol.GXP
{
    /// <summary>
    /// 以太网IP参数（IP地址、子网掩码、网关地址）
    /// </summary>
    public class IpParameter
    {
        /// <summary>
        /// IP地址
        /// </summary>
        public string IP;
        /// <summary>
        /// 子网掩码
        /// </summary>
        public string Subnet;
        /// <summary>
        /// 网关地址
        /// </summary>
        public string Gateway;
        /// <summary>
        /// 通过字节流转换为字符类型的IP参数
        /// </summary>
        internal void setData(byte[] data)
        {
            // There are three slots, one per four-byte group. Byte n lands in slot n / 4, so bytes
            // 0 to 3 build IP, 4 to 7 Subnet and 8 to 11 Gateway.
            string[] strList = new string[3];
            for (int n = 0; n < data.Length; n++)
            {
                // Each byte is written in decimal with a trailing dot, and the dot is trimmed once
                // the group's fourth byte is added.
                strList[n / 4] += data[n].ToString() + ".";
                if (n % 4 == 3)
                    strList[n / 4] = strList[n / 4].Trim('.');
            }
            // Slots that received no bytes stay null.
            IP = strList[0];
            Subnet = strList[1];
            Gateway = strList[2];
        }
        /// <summary>
        /// 通过字符类型的IP参数转换为字节流
        /// </summary>
        /// <returns></returns>
        internal byte[] getData()
        {
            // The block is fixed at twelve bytes: four each for IP, Subnet and Gateway, in that
            // order.
            byte[] data = new byte[12];
            try
            {
                int i = 0;
                // Each string must split into exactly four parts, and each part must parse as a
                // byte from 0 to 255. A fifth part, a value such as 256, or a non-numeric part all
                // throw.
                string[] ip = IP.Split('.');
                if (ip.Length != 4)
                    throw new FormatException("IP");
                foreach (string sIP in ip)
                {
                    data[i] = byte.Parse(sIP);
                    i++;
                }

                string[] subnet = Subnet.Split('.');
                if (subnet.Length != 4)
                    throw new FormatException("Subnet");
                foreach (string sSub in subnet)
                {
                    data[i] = byte.Parse(sSub);
                    i++;
                }

                string[] gateway = Gateway.Split('.');
                if (gateway.Length != 4)
                    throw new FormatException("Gateway");
                foreach (string sGW in gateway)
                {
                    data[i] = byte.Parse(sGW);
                    i++;
                }
            }
            catch (Exception ex)
            {
                // Every failure inside the try, including a null string, is rethrown as one
                // FormatException with the original as InnerException, so callers catch a single
                // type.
                throw new FormatException("IP参数格式错误", ex);
            }
            return data;
        }
    }
    /// <summary>
    /// 以太网IP参数配置消息 [0x70]
    /// </summary>
    public class MsgIpParamConfig : BaseMessage
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="ipParam">IP地址参数</param>
        public MsgIpParamConfig(IpParameter ipParam)
            => msgBody = ipParam.getData();
        /// <summary>
        /// 应答内容的状态码
        /// </summary>
        public override MsgStatusCode StatusCode
        {
            get
            {
                // With no reply yet, this gives Timeout and leaves the stored statusCode as it
                // was.
                if (rxData == null)
                    return MsgStatusCode.Timeout;

                // This is recomputed on each read, replacing any value the setter stored.
                if (ReceivedMessage.ConfigResult == 0x00)
                    statusCode = MsgStatusCode.Success;
                else
                    statusCode = MsgStatusCode.Failed;

                return statusCode;
            }
            set { statusCode = value; }
        }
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
            /// 配置结果
            /// </summary>
            public byte ConfigResult
            {
                get
                {
                    byte ConfigResult = 0x00;
                    // An empty reply body reads as 0x00, which counts as success.
                    if (buff.Length >= 1)
                        ConfigResult = buff[0];

                    return ConfigResult;
                }
            }
        }
    }
}
