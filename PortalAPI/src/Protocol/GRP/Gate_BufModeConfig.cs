/*
 * Builds the two-byte body of a gate buffer-mode setting command from a Gate_BufModeInfo, and
 * reads the reply. Once a reply is in rxData, ReceivedMessage runs it through
 * Decode.getRxMessageData and wraps the payload in a ReceivedInfo, whose ConfigResult returns the
 * first byte.
 */
using System;
using PortalAPI.EntityClass;
using PortalAPI.Core;


namespace PortalAPI.Protocol.GRP
{
    /// <summary>
    /// gate设置缓存模式
    /// </summary>
    public class Gate_BufModeConfig : BaseMessage
    {
        /// <summary>
        /// 设置读写器缓存模式命令
        /// </summary>
        /// <param name="bufMode">缓存模式</param>
        public Gate_BufModeConfig(Gate_BufModeInfo bufMode)
        {
            this.msgBody = new byte[2];
            // Byte 0 is 0x01 when buffering is enabled and 0x02 when it is not.
            this.msgBody[0] = (byte)(bufMode.IsEnable ? 0x01 : 0x02);
            // Byte 1 only tells whether OffLineDataCount is zero. A count of 0 sends 0x01 and any
            // other count, such as 50, sends 0x00. The count itself is not sent.
            this.msgBody[1] = (byte)(bufMode.OffLineDataCount == 0 ? 0x01 : 0x00);
        }
        public ReceivedInfo ReceivedMessage
        {
            get
            {
                byte[] buff = Decode.getRxMessageData(this.rxData);
                // A null decode result gives a null ReceivedMessage rather than an empty
                // ReceivedInfo, so callers must check for null.
                if (buff == null) return null;
                return new ReceivedInfo(buff);
            }
        }
        /// <summary>
        /// Gate_BufModeConfig命令响应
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
                    byte result = 0x00;
                    // An empty payload gives 0 instead of throwing.
                    if (this.buff.Length >= 1)
                        result = this.buff[0x00];
                    return result;
                }
            }
        }
    }
}
