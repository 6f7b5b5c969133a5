/*
 * Sends a gate restart command with an empty body and exposes the first reply byte as
 * ConfigResult. ReceivedMessage returns null when Decode.getRxMessageData yields no payload for
 * rxData.
 */
using System;
using PortalAPI.Core;

namespace PortalAPI.Protocol.GRP
{
    /// <summary>
    /// Gate_CtrbRestart指令
    /// </summary>
    public class Gate_CtrbRestart : BaseMessage
    {
        /// <summary>
        /// Gate重启指令
        /// </summary>
        public Gate_CtrbRestart()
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
        /// Gate_CtrbRestart命令响应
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
