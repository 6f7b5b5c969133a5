/*
 * Builds the three-byte request that sets the RS485 port's address and baud rate, and reads the
 * reply's result byte as a status. StatusCode gives Timeout before a reply, Success for a 0x00
 * result and Failed otherwise, recomputing on each read.
 */
using PortalAPI.EntityClass;
using PortalAPI.Protocol.GXP;
namespace PortalAPI.Protocol.GXP
{
    /// <summary>
    /// RS485通讯端口参数配置消息 [0x6E]
    /// </summary>
    public class MsgRS485ParamConfig : BaseMessage
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="param">RS485参数</param>
        public MsgRS485ParamConfig(RS485Parameter param)
        {
            // The layout is address, then the wire-mode byte, then the baud code.
            msgBody = new byte[3];
            msgBody[0] = param.Address;
            msgBody[1] = 1;//暂时就只支持这一线制
            // These are the same 0 to 4 baud codes as the debug port message, and any other
            // BaudRate value is sent as 2, the R115200 code. For example, address 5 at R19200
            // gives the body 5, 1, 1.
            switch (param.BaudRate)
            {
                case BaudRate.R9600: msgBody[2] = 0; break;
                case BaudRate.R19200: msgBody[2] = 1; break;
                case BaudRate.R115200: msgBody[2] = 2; break;
                case BaudRate.R230400: msgBody[2] = 3; break;
                case BaudRate.R460800: msgBody[2] = 4; break;
                default: msgBody[2] = 2; break;
            }
        }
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

                // This is recomputed on each read, so it replaces any value the setter stored.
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
