/*
 * Sends a MAC query with an empty body and returns the gate's six-byte MAC from the reply.
 */
using System;
using PortalAPI.Core;

namespace PortalAPI.Protocol.GRP
{
    /// <summary>
    /// Gate_CtrbMacQuery指令
    /// </summary>
    public class Gate_CtrbMacQuery:BaseMessage
    {
        public Gate_CtrbMacQuery()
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
        /// Gate_CtrbMacQuery命令响应
        /// Gate返回RF_READER_RSP_CTRB_MAC_QUERY命令。
        /// </summary>
        public class ReceivedInfo : PortalAPI.Core.ReceivedInfo
        {
            public ReceivedInfo(byte[] buff)
                : base(buff)
            {
            }

            public byte[] MAC
            {
                get
                {
                    byte[] mac = null;
                    // Only a payload of exactly seven bytes is accepted: index 0 plus six MAC
                    // bytes. Any other length gives null.
                    if (this.buff.Length == 7)
                    {
                        mac = new byte[6];
                        // The MAC is copied into a new array, so changing the result does not
                        // change the stored reply.
                        Array.Copy(this.buff, 1, mac, 0, 6);
                    }
                    return mac;
                }
            }
        }
    }
}
