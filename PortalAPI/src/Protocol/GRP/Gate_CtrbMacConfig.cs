/*
 * Sends a MAC address supplied by the caller as the body of a gate MAC setting command, and reads
 * a one-byte result from the reply.
 */
using System;
using PortalAPI.Core;

namespace PortalAPI.Protocol.GRP
{
    /// <summary>
    /// Gate_CtrbMacConfig指令
    /// </summary>
    public class Gate_CtrbMacConfig : BaseMessage
    {
        /// <summary>
        /// gate设置mac指令
        /// </summary>
        /// <param name="mac">mac地址，byte[]类型，6个字节</param>
        public Gate_CtrbMacConfig(byte[] mac)
        {
            // The caller's array itself becomes msgBody, so its length sets the body length and
            // later writes to that array change the body.
            this.msgBody = mac;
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
        /// Gate_CtrbMacConfig命令响应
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
                    // An empty payload gives 0.
                    if (this.buff.Length >= 1)
                        result = this.buff[0];
                    return result;
                }
            }
        }
    }
}
