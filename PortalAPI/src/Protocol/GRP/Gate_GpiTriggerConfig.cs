/*
 * Encodes a Gate_GpiTriggerParameter into a five-byte GPI trigger setting command, and reads a
 * one-byte result from the reply.
 */
using System;
using PortalAPI.EntityClass;
using PortalAPI.Core;

namespace PortalAPI.Protocol.GRP
{
    /// <summary>
    /// Gate_GpiTriggerConfig指令
    /// </summary>
    public class Gate_GpiTriggerConfig:BaseMessage
    {
        /// <summary>
        /// gate设置gpi参数指令
        /// </summary>
        /// <param name="param">gpi触发参数</param>
        public Gate_GpiTriggerConfig(Gate_GpiTriggerParameter param)
        {
            // The layout is Port, Start, Stop, then Delay as two big-endian bytes.
            // Gate_GpiTriggerQuery reads the same order one byte later.
            this.msgBody = new byte[5];
            this.msgBody[0] = param.Port;
            this.msgBody[1] = param.Start;
            this.msgBody[2] = param.Stop;
            // A Delay of 300 (0x012C) is sent as 0x01, 0x2C. Only the low 16 bits are sent.
            this.msgBody[3] = (byte)(param.Delay >> 8);
            this.msgBody[4] = (byte)(param.Delay & 0xff);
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
        /// Gate_GpiTriggerConfig命令响应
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
