/*
 * CMD 0x71: body [(byte)BaudRate] (the device code of the BaudRate enum); reply [result], 0x10 = success. Body layout assumed.
 */
using PortalAPI.Core;

namespace PortalAPI.Protocol.LRP
{
    /// <summary>
    /// 设置串口波特率
    /// </summary>
    public class ComBaudrateConfig : BaseMessage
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
                if (ReceivedMessage.ConfigResult == 0x10)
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
        /// 设置串口波特率
        /// </summary>
        /// <param name="baudRate">波特率</param>
        public ComBaudrateConfig(BaudRate baudRate)
        {
            msgBody = new byte[] { (byte)baudRate };
        }

        /// <summary>
        /// 设置串口波特率收到的消息结构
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
