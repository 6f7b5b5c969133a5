/*
 * Sends the transmit-power settings as a caller-built byte array and checks the reader's answer.
 * The constructor uses the array as the body directly. StatusCode decodes the reply through
 * ReceivedMessage and reports success only when its first byte is 0x10.
 */
using PortalAPI.Core;

namespace PortalAPI.Protocol.LRP
{
    /// <summary>
    /// 发射功率
    /// </summary>
    public class PowerConfig : BaseMessage
    {
        /// <summary>
        /// 响应状态
        /// </summary>
        public override MsgStatusCode StatusCode
        {
            get
            {
                if (rxData == null)
                    return MsgStatusCode.Timeout;
                ReceivedInfo received = ReceivedMessage;
                if (received != null && received.ConfigResult == 0x10)
                    statusCode = MsgStatusCode.Success;
                else
                    statusCode = MsgStatusCode.Failed;
                return statusCode;
            }
            set { statusCode = value; }
        }

        /// <summary>
        /// 响应数据
        /// </summary>
        public ReceivedInfo ReceivedMessage
        {
            get
            {
                byte[] buff = Decode.getRxMessageData(rxData);
                if (buff == null)
                    return null;
                return new ReceivedInfo(buff);
            }
        }

        /// <summary>
        /// 功率
        /// </summary>
        /// <param name="powers">功率按高字节前，低字节后。如：2250代表22.5dBm，0代表功率降为0</param>
        public PowerConfig(byte[] powers) { msgBody = powers; }
        /// <summary>
        /// 设置功率收到的消息结构
        /// </summary>
        public class ReceivedInfo : PortalAPI.Core.ReceivedInfo
        {
            /// <summary>
            /// 配置结果，16为成功
            /// </summary>
            public byte ConfigResult
            {
                get
                {
                    // An empty payload yields 0x00, which StatusCode reports as Failed; unlike the
                    // kill and lock replies, there is no success default.
                    byte result = 0x00;
                    if (buff.Length >= 1)
                        result = buff[0];
                    return result;
                }
            }
        
            public ReceivedInfo(byte[] buff) : base(buff) { }

        }
    }
}
