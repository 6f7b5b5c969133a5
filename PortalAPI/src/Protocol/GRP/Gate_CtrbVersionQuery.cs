/*
 * Sends a version query with an empty body and returns the reply's version text.
 */
using System;
using System.Text;
using PortalAPI.Core;

namespace PortalAPI.Protocol.GRP
{
    public class Gate_CtrbVersionQuery:BaseMessage
    {     
        /// <summary>
        /// gate查询版本号命令
        /// </summary>
        public Gate_CtrbVersionQuery()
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
        /// Gate_CtrbVersionQuery命令响应
        /// Gate返回RF_READER_RSP_CTRB_VERSION_QUERY命令。
        /// </summary>
        public class ReceivedInfo : PortalAPI.Core.ReceivedInfo
        {
            public ReceivedInfo(byte[] buff)
                : base(buff)
            {
            }

            public string Version
            {
                get
                {
                    string version = "";
                    // Everything after index 0 is decoded as ASCII, so a payload of index 0
                    // followed by 'V' and '1' gives "V1". A payload of one byte or none gives an
                    // empty string.
                    if (this.buff.Length > 1)
                        version = System.Text.Encoding.ASCII.GetString(this.buff, 1, this.buff.Length - 1);
                    return version;
                }
            }
        }
    }
}
