/*
 * Sends the gate's module type as a one-byte command body taken from a ProtocolVersion value, and
 * reads a one-byte result from the reply.
 */
using System;
using PortalAPI.Core;

namespace PortalAPI.Protocol.GRP
{
    /// <summary>
    /// Gate_CtrbModuleTypeConfig指令
    /// </summary>
    public class Gate_CtrbModuleTypeConfig : BaseMessage
    { 
        /// <summary>
        /// gate设置模块型号指令
        /// </summary>
        /// <param name="protocol">协议信息：协议类</param>
        public Gate_CtrbModuleTypeConfig(ProtocolVersion protocol)
        {
            // The enum's numeric value is cast to byte, and Gate_CtrbModuleTypeQuery casts the
            // reply byte back, so the enum values are the codes sent on the wire.
            this.msgBody = new byte[] { (byte)protocol };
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
        /// Gate_CtrbModuleTypeConfig命令响应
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
