/*
 * CMD 0x5D: body empty; reply IP(4) Subnet(4) Gateway(4) (IpParameter.setData). Body layout assumed.
 */
using PortalAPI.Core;
using PortalAPI.EntityClass;

namespace PortalAPI.Protocol.LRP
{
    /// <summary>
    /// 获取IP参数
    /// </summary>
    public class IPQuery : BaseMessage
    {
        /// <summary>
        /// 响应状态
        /// </summary>
        public override MsgStatusCode StatusCode
        {
            get
            {
                // Any reply counts as success because the reply holds the parameters themselves
                // and no result code; a missing reply gives Timeout.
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
                // Each read decodes rxData again, so repeated access builds new objects; it
                // returns null when getRxMessageData gives null.
                byte[] buff = Decode.getRxMessageData(rxData);
                if (buff == null)
                    return null;
                return new ReceivedInfo(buff);
            }
        }

        /// <summary>
        /// This query sends no body; the reader returns its IP, subnet and gateway.
        /// </summary>
        public IPQuery()
        {
        }

        /// <summary>
        /// 获取IP参数收到的消息结构
        /// </summary>
        public class ReceivedInfo : PortalAPI.Core.ReceivedInfo
        {
            /// <summary>
            /// IP参数
            /// </summary>
            public IpParameter IPParam
            {
                get
                {
                    // Every access builds a new IpParameter and hands the whole payload to
                    // setData; how a short payload is handled is up to setData.
                    IpParameter result = new IpParameter();
                    result.setData(buff);
                    return result;
                }
            }

            public ReceivedInfo(byte[] buff) : base(buff) { }
        }
    }
}
