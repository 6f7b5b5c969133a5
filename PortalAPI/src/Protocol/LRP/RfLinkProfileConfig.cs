/*
 * CMD 0x69: body [profileId]; reply [result], 0x10 = success. Body layout assumed.
 */
using PortalAPI.Core;

namespace PortalAPI.Protocol.LRP
{
    /// <summary>
    /// 设置射频链路配置
    /// </summary>
    public class RfLinkProfileConfig : BaseMessage
    {
        /// <summary>
        /// 响应状态
        /// </summary>
        public override MsgStatusCode StatusCode
        {
            get
            {
                // A missing reply frame counts as a timeout, and the reply byte is only read once
                // a frame has arrived.
                if (rxData == null)
                    return MsgStatusCode.Timeout;
                // Only the result byte 0x10 counts as success. Any other value maps to Failed,
                // including the 0x00 that ConfigResult yields for an empty payload.
                if (ReceivedMessage.ConfigResult == 0x10)
                    statusCode = MsgStatusCode.Success;
                else
                    statusCode = MsgStatusCode.Failed;
                // When a reply is present, the getter stores the computed status in statusCode, so
                // each read replaces whatever was set through the setter.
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
                // The reply is parsed again on every read, so each access builds a new
                // ReceivedInfo over the payload that Decode returns.
                byte[] buff = Decode.getRxMessageData(rxData);
                if (buff == null)
                    return null;
                return new ReceivedInfo(buff);
            }
        }

        /// <summary>
        /// 设置射频链路配置
        /// </summary>
        /// <param name="profileId">链路配置号</param>
        public RfLinkProfileConfig(byte profileId)
        {
            // The request body is the one-byte profile number alone.
            msgBody = new byte[] { profileId };
        }

        /// <summary>
        /// 设置射频链路配置收到的消息结构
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
                    // An empty payload reads as 0x00, which the status check treats as failure.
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
