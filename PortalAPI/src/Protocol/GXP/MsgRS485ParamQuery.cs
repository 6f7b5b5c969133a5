/*
 * Queries the RS485 port settings with an empty body and decodes the reply into an RS485Parameter.
 * The reply's first byte is the address and the second is the baud code, using the same 0 to 4
 * table as the configuration messages.
 */
using PortalAPI;
using PortalAPI.EntityClass;
using PortalAPI.Protocol.GXP;
using PortalAPI.Core;
namespace PortalAPI.Protocol.GXP
{
    /// <summary>
    /// RS485通讯端口参数查询 [0x6F]
    /// </summary>
    public class MsgRS485ParamQuery : BaseMessage
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public MsgRS485ParamQuery() { }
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
            /// RS485参数
            /// </summary>
            public RS485Parameter RS485Param
            {
                get
                {
                    RS485Parameter rs485Param = null;
                    // A null buffer, or one shorter than two bytes, returns null rather than an
                    // object, so callers must check before reading fields.
                    if (buff != null && buff.Length >= 2)
                    {
                        rs485Param = new RS485Parameter();
                        rs485Param.Address = buff[0];
                        // Only byte 1 is read for the rate. For example, the reply 5, 3 gives
                        // Address 5 and R230400. A code outside 0 to 4 leaves BaudRate as the new
                        // RS485Parameter set it.
                        switch (buff[1])
                        {
                            case 0: rs485Param.BaudRate = BaudRate.R9600; break;
                            case 1: rs485Param.BaudRate = BaudRate.R19200; break;
                            case 2: rs485Param.BaudRate = BaudRate.R115200; break;
                            case 3: rs485Param.BaudRate = BaudRate.R230400; break;
                            case 4: rs485Param.BaudRate = BaudRate.R460800; break;
                        }
                    }
                    return rs485Param;
                }
            }
        }
    }
}
