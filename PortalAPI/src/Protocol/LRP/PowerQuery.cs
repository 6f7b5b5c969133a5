/*
 * Requests the reader's transmit power and hands back the reply payload unparsed. The request has
 * no body of its own. The reply's data bytes come out of rxData through Decode.getRxMessageData
 * and are exposed as they are by the nested ReceivedInfo.
 */
using PortalAPI.Core;
using PortalAPI.EntityClass;

namespace PortalAPI.Protocol.LRP
{
    /// <summary>
    /// 获取读写器发射功率
    /// </summary>
    public class PowerQuery : BaseMessage
    {
        /// <summary>
        /// 响应状态
        /// </summary>
        public override MsgStatusCode StatusCode
        {
            get
            {
                // Any received reply counts as Success without looking at its content, so callers
                // must still check ReceivedMessage for null and the length of Power.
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
                byte[] buff = Decode.getRxMessageData(rxData);
                if (buff == null)
                    return null;
                return new ReceivedInfo(buff);
            }
        }

        public PowerQuery()
        {
        }

        /// <summary>
        /// 获取功率收到的消息结构
        /// </summary>
        public class ReceivedInfo : PortalAPI.Core.ReceivedInfo
        {
            /// <summary> 收到的功率数据
            /// </summary>
            public byte[] Power
            {
                get
                {
                    // Returns the payload array itself, leaving its layout to the caller.
                    return buff;
                }
            }

            public ReceivedInfo(byte[] buff) : base(buff) { }
        }
    }


}
