/*
 * Sends an empty-bodied query for the debug port baud rate and decodes the reply. ReceivedMessage
 * wraps msgBody in ReceivedInfo, whose BaudRate property turns the first byte back into a BaudRate
 * using the same 0 to 4 codes that MsgComParamConfig sends.
 */
namespace PortalAPI.Protocol.GXP
{
    /// <summary>
    /// 调试端口参数查询消息 [0x6D] 
    /// </summary>
    public class MsgComParamQuery : BaseMessage
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public MsgComParamQuery() { }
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
            /// 波特率
            /// </summary>
            public BaudRate BaudRate
            {
                get
                {
                    // R115200 is the fallback for a null or empty buffer and for any code outside
                    // 0 to 4, matching the default code the config message sends.
                    BaudRate baudRate = BaudRate.R115200;
                    if (buff != null && buff.Length >= 1)
                    {
                        // Only the first byte is read. For example, a reply starting with 3 gives
                        // R230400.
                        switch (buff[0])
                        {
                            case 0: baudRate = BaudRate.R9600; break;
                            case 1: baudRate = BaudRate.R19200; break;
                            case 2: baudRate = BaudRate.R115200; break;
                            case 3: baudRate = BaudRate.R230400; break;
                            case 4: baudRate = BaudRate.R460800; break;
                        }
                    }
                    return baudRate;
                }
            }
        }
    }
}
