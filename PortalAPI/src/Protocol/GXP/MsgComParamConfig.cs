/*
 * Builds the one-byte request body that sets the debug port baud rate, and reads the reply's
 * result byte back as a status. The constructor turns the BaudRate value into a wire code. After a
 * reply arrives, StatusCode maps the first byte of msgBody, read through ReceivedInfo, to success
 * or failure, and it reports Timeout while rxData is still null.
 */
namespace PortalAPI.Protocol.GXP
{
    /// <summary>
    /// 调试端口参数配置消息 [0x6C]
    /// </summary>
    public class MsgComParamConfig : BaseMessage
    {
        /// <summary>
        /// 构造函数
        /// <param name="baudRate">要配置的调试端口波特率</param>
        /// </summary>
        public MsgComParamConfig(BaudRate baudRate)
        {
            msgBody = new byte[1];
            // Wire codes run 0 to 4 in ascending rate order. Any other BaudRate value falls to
            // code 2, the same byte sent for R115200.
            switch (baudRate)
            {
                case BaudRate.R9600: msgBody[0] = 0; break;
                case BaudRate.R19200: msgBody[0] = 1; break;
                case BaudRate.R115200: msgBody[0] = 2; break;
                case BaudRate.R230400: msgBody[0] = 3; break;
                case BaudRate.R460800: msgBody[0] = 4; break;
                default: msgBody[0] = 2; break;
            }
        }
        /// <summary>
        /// 应答内容的状态码
        /// </summary>
        public override MsgStatusCode StatusCode
        {
            get
            {
                // A null rxData means no reply has arrived, so Timeout is returned without
                // overwriting the stored statusCode.
                if (rxData == null)
                    return MsgStatusCode.Timeout;

                // Only a result byte of 0x00 counts as success. The getter recomputes and stores
                // this on every read, so a value given to the setter is replaced once rxData is
                // set.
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

                // A new wrapper is built on every read, over the current msgBody array.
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
                    // An empty buffer yields 0x00, which StatusCode reads as success.
                    if (buff.Length >= 1)
                        ConfigResult = buff[0];

                    return ConfigResult;
                }
            }
        }
    }
}
