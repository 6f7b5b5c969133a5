/*
 * CMD 0x8E: body empty; reply [state], non-zero = open. Body layout assumed.
 */
using PortalAPI.Core;

namespace PortalAPI.Protocol.LRP
{
    /// <summary>
    /// 获取FastTid状态
    /// </summary>
    public class FastTidQuery : BaseMessage
    {
        /// <summary>
        /// 响应状态
        /// </summary>
        public override MsgStatusCode StatusCode
        {
            get
            {
                // Only a missing reply gives Timeout; any received frame counts as success
                // whatever its content.
                if (rxData == null)
                    return MsgStatusCode.Timeout;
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
                // Null when rxData is null or shorter than 5 bytes; otherwise the bytes between
                // the command byte and the check byte.
                byte[] buff = Decode.getRxMessageData(rxData);
                if (buff == null)
                    return null;
                return new ReceivedInfo(buff);
            }
        }

        /// <summary>
        /// Empty body, so the transmitted frame is 5 bytes with Len byte 3.
        /// </summary>
        public FastTidQuery()
        {
        }

        /// <summary>
        /// 获取FastTid状态收到的消息结构
        /// </summary>
        public class ReceivedInfo : PortalAPI.Core.ReceivedInfo
        {
            /// <summary>
            /// FastTid是否开启
            /// </summary>
            public bool IsOpen
            {
                get
                {
                    bool result = false;
                    // Any non-zero first byte means open; an empty reply body reads as closed.
                    if (buff.Length >= 1)
                        result = buff[0] != 0;
                    return result;
                }
            }

            public ReceivedInfo(byte[] buff) : base(buff) { }
        }
    }
}
