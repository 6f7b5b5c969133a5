/*
 * CMD 0x6A: body empty; reply [profileId]. Body layout assumed.
 */
using PortalAPI.Core;

namespace PortalAPI.Protocol.LRP
{
    /// <summary>
    /// 获取射频链路配置
    /// </summary>
    public class RfLinkProfileQuery : BaseMessage
    {
        /// <summary>
        /// 响应状态
        /// </summary>
        public override MsgStatusCode StatusCode
        {
            get
            {
                // Without a reply frame the query reports a timeout.
                if (rxData == null)
                    return MsgStatusCode.Timeout;
                // Any reply frame counts as success because this reply carries no result byte, and
                // the returned profile number is not checked.
                statusCode = MsgStatusCode.Success;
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
                // Each access decodes rxData again and wraps the payload in a fresh ReceivedInfo.
                byte[] buff = Decode.getRxMessageData(rxData);
                if (buff == null)
                    return null;
                return new ReceivedInfo(buff);
            }
        }

        /// <summary>
        /// No body is set, which matches the empty request.
        /// </summary>
        public RfLinkProfileQuery()
        {
        }

        /// <summary>
        /// 获取射频链路配置收到的消息结构
        /// </summary>
        public class ReceivedInfo : PortalAPI.Core.ReceivedInfo
        {
            /// <summary>
            /// 链路配置号
            /// </summary>
            public byte ProfileID
            {
                get
                {
                    // An empty payload reads as profile 0x00, and callers cannot tell it apart
                    // from a real profile 0.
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
