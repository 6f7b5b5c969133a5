/*
 * Asks for the input level of one GPI port, and reads the echoed port number and the level from
 * the reply. Both properties read the stored payload on every access and fall back to 0 when it is
 * too short.
 */
using System;
using PortalAPI.EntityClass;
using PortalAPI.Core;

namespace PortalAPI.Protocol.GRP
{
    /// <summary>
    /// GPI状态查询指令
    /// </summary>
    public class Gate_GpiQuery : BaseMessage
    {
        /// <summary>
        /// GPI状态查询指令
        /// </summary>
        /// <param name="port">GPIports</param>
        public Gate_GpiQuery(byte port)
        {
            // The body is the single port byte.
            this.msgBody = new byte[] { port };
        }
        public ReceivedInfo ReceivedMessage
        {
            get
            {
                byte[] buff = Decode.getRxMessageData(this.rxData);
                if (buff == null) return null;
                return new ReceivedInfo(buff);
            }
        }
        /// <summary>
        /// Gpi响应
        /// </summary>
        public class ReceivedInfo:PortalAPI.Core.ReceivedInfo
        {
            public ReceivedInfo(byte[] buff)
                : base(buff)
            { 
            }
            /// <summary>
            /// GPI端口号
            /// </summary>
            public Byte Port
            {
                get
                {
                    byte result = 0;
                    // The port is at index 1. Fewer than two bytes give 0.
                    if (this.buff.Length >= 2)
                        result = this.buff[1];
                    return result;
                }
            }
            /// <summary>
            /// 电平信号
            /// </summary>
            public Byte Level
            {
                get
                {
                    byte result = 0;
                    // The level is at index 2. Fewer than three bytes give 0, which cannot be told
                    // apart from a real level 0.
                    if (this.buff.Length >= 3)
                        result = this.buff[2];
                    return result;
                }
            }
        }
    }
}
