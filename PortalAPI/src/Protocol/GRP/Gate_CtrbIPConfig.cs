/*
 * Uses the bytes from Gate_IpParameter.getData as the body of a gate IP setting command, and reads
 * a one-byte result from the reply. The layout of those bytes belongs to Gate_IpParameter.
 * Gate_CtrbIPQuery reads the same parameter back through setData.
 */
using System;
using PortalAPI.Core;
using PortalAPI.EntityClass;

namespace PortalAPI.Protocol.GRP
{
    /// <summary>
    /// Gate_CtrbIPConfig指令
    /// </summary>
    public class Gate_CtrbIPConfig : BaseMessage
    {
        /// <summary>
        /// gate设置IP参数指令
        /// </summary>
        /// <param name="ipParam">IP参数:IP参数类</param>
        public Gate_CtrbIPConfig(Gate_IpParameter ipParam)
        {
            byte[] data= ipParam.getData();
            // msgBody is a new array of the same length, so it does not share storage with the
            // array that getData returned.
            this.msgBody = new byte[data.Length];
            Array.Copy(data,0,msgBody,0,data.Length);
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
        /// Gate_CtrbIPConfig命令响应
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
                    // An empty payload gives result 0.
                    if (this.buff.Length >= 1)
                        result = this.buff[0];
                    return result;
                }
            }
        }
    }
}
