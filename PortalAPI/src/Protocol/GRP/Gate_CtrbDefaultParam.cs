/*
 * Sends a command with an empty body that restores the gate's factory parameters, and exposes the
 * first byte of the reply as ConfigResult. ReceivedMessage decodes rxData on every read and
 * returns null when decoding yields no payload.
 */
using System;
using PortalAPI.Core;

namespace PortalAPI.Protocol.GRP
{
    /// <summary>
    /// gate参数恢复出厂设置指令
    /// </summary>
    public class Gate_CtrbDefaultParam : BaseMessage
    {
        /// <summary>
        /// gate参数恢复出厂设置指令
        /// </summary>
        public Gate_CtrbDefaultParam()
        {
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
        /// Gate_CtrbDefaultParam命令响应
        /// </summary>
        public class ReceivedInfo : PortalAPI.Core.ReceivedInfo
        {
            public ReceivedInfo(byte[] buff)
                : base(buff)
            {
            }
            public Byte ConfigResult
            {
                get
                {
                    byte result = 0;
                    // With an empty payload ConfigResult stays 0.
                    if (this.buff.Length >= 1)
                        result = this.buff[0];
                    return result;
                }
            }
        }
    }
}
