/*
 * CMD 0x60: body empty; reply [GPI1 level, GPI2 level]. Body layout assumed.
 */
using PortalAPI.Core;

namespace PortalAPI.Protocol.LRP
{
    /// <summary>
    /// 获取GPI电平
    /// </summary>
    public class GpiQuery : BaseMessage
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

        public GpiQuery()
        {
        }

        /// <summary>
        /// 获取GPI电平收到的消息结构
        /// </summary>
        public class ReceivedInfo : PortalAPI.Core.ReceivedInfo
        {
            /// <summary>
            /// GPI电平，[0]为GPI1，[1]为GPI2
            /// </summary>
            public byte[] GpiLevels
            {
                get
                {
                    return buff;
                }
            }

            public ReceivedInfo(byte[] buff) : base(buff) { }
        }
    }
}
