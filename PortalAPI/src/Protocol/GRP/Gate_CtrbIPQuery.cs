/*
 * Sends an IP parameter query with an empty body and turns the reply into a Gate_IpParameter. The
 * parameter bytes start at payload index 1 and are passed to Gate_IpParameter.setData.
 */
using System;
using PortalAPI.Core;

namespace PortalAPI.Protocol.GRP
{
    /// <summary>
    /// Gate_CtrbIPQuery指令
    /// </summary>
    public class Gate_CtrbIPQuery:BaseMessage
    {
        /// <summary>
        /// gate查询IP参数指令
        /// </summary>
        public Gate_CtrbIPQuery()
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
        /// Gate_CtrbIPQuery命令响应
        /// Gate返回RF_READER_RSP_CTRB_IP_QUERY命令。
        /// </summary>
        public class ReceivedInfo : PortalAPI.Core.ReceivedInfo
        {
            public ReceivedInfo(byte[] buff)
                : base(buff)
            {
            }

            public EntityClass.Gate_IpParameter IPParam
            {
                get
                {
                    EntityClass.Gate_IpParameter param=null;
                    // At least 15 bytes are needed: index 0 plus 14 parameter bytes. A shorter
                    // reply gives null, and bytes after index 14 are ignored.
                    if (this.buff.Length >= 15)
                    {
                        byte[] data = new byte[14];
                        // Copies payload indexes 1 through 14 into a separate 14-byte array, so
                        // setData sees only the parameter bytes.
                        Array.Copy(this.buff,1,data,0,14);
                        param = new EntityClass.Gate_IpParameter();
                        param.setData(data);
                    }
                    return param;
                }
            }
        }
    }
}
