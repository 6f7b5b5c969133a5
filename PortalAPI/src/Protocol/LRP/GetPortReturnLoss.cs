/*
 * Builds the request that asks the reader for a port's return-loss reading, and interprets the
 * reply. The optional constructor argument becomes a one-byte body. The reply's payload is pulled
 * out of rxData by Decode.getRxMessageData and wrapped in the nested ReceivedInfo, whose first
 * byte is the reading. StatusCode works its answer out from that reading each time it is read.
 */
using PortalAPI.Core;

namespace PortalAPI.Protocol.LRP
{

    /// <summary>
    /// 获取端口(虚拟)驻波
    /// </summary>
    public class GetPortReturnLoss : BaseMessage
    {
        /// <summary>
        /// 获取端口(虚拟)驻波
        /// </summary>
        public GetPortReturnLoss()
        { }


        /// <summary>
        /// The body is exactly one byte holding freq; the parameterless constructor leaves msgBody
        /// untouched.
        /// </summary>
        public GetPortReturnLoss(byte freq)
        {
            msgBody = new byte[1];
            msgBody[0] = freq;
        }

        /// <summary>
        /// 响应状态
        /// </summary>
        public override MsgStatusCode StatusCode
        {
            get
            {
                // No received data at all means Timeout. Otherwise a reading of 0 or more counts
                // as Success, and a payload that does not decode, or the -1 placeholder, counts as
                // Failed.
                if (rxData == null) return MsgStatusCode.Timeout;
                if (ReceivedMessage != null && ReceivedMessage.ReturnLoss >= 0)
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
                if (buff == null) return null;
                return new ReceivedInfo(buff);
            }
        }

        /// <summary>
        /// 获取驻波接收到的消息结构
        /// </summary>
        public class ReceivedInfo : PortalAPI.Core.ReceivedInfo
        {
            public ReceivedInfo(byte[] buff) : base(buff) { }

            /// <summary> 读取的驻波值
            /// </summary>
            public int ReturnLoss
            {
                get
                {
                    // -1 marks an empty payload so StatusCode can tell it apart from a real
                    // reading, which as a single byte lies in 0–255.
                    int result = -1;
                    if (buff.Length >= 1)
                        result = buff[0];
                    return result;
                }
            }
        }
    }
}
