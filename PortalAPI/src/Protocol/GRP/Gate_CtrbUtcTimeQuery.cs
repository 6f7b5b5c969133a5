/*
 * Sends a UTC time query with an empty body and converts the eight time bytes of the reply into a
 * DateTime through Util.GetUTC.
 */
using System;
using PortalAPI.Core;

namespace PortalAPI.Protocol.GRP
{
    /// <summary>
    /// Gate_CtrbUtcTimeQuery指令
    /// </summary>
    public class Gate_CtrbUtcTimeQuery:BaseMessage
    {
        /// <summary>
        /// gate查询UTC时间指令
        /// </summary>
        public Gate_CtrbUtcTimeQuery()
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
        /// Gate_CtrbUtcTimeQuery命令响应
        /// Gate返回RF_READER_RSP_CTRB_UTC_TIME_QUERY命令。
        /// </summary>
        public class ReceivedInfo : PortalAPI.Core.ReceivedInfo
        {
            public ReceivedInfo(byte[] buff)
                : base(buff)
            {
            }

            public DateTime UTC
            {
                get
                {
                    DateTime utc = DateTime.MinValue;
                    // Only a payload of exactly nine bytes is decoded: index 0 plus eight time
                    // bytes. Any other length returns DateTime.MinValue, which callers can test
                    // for.
                    if (this.buff.Length == 9)
                    {
                        byte[] Publicationtime = new byte[8];
                        // Indexes 1 to 8 are copied out so that GetUTC receives only the time
                        // bytes.
                        Array.Copy(this.buff, 1, Publicationtime, 0, 8);
                        utc = Util.GetUTC(Publicationtime);
                    }
                    return utc;
                }
            }
      }
    }
}
