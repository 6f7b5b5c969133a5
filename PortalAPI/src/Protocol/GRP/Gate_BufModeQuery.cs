/*
 * Sends a buffer-mode query with an empty body and decodes the reply into a Gate_BufModeInfo.
 * ReceivedMessage decodes rxData and wraps it in a ReceivedInfo, and its BufMode property parses
 * the payload again on every read.
 */
using PortalAPI.EntityClass;
using PortalAPI.Core;

namespace PortalAPI.Protocol.GRP
{
    /// <summary>
    /// Gate_BufModeQuery指令
    /// </summary>
    public class Gate_BufModeQuery : BaseMessage
    {
        /// <summary>
        /// gate缓存模式查询指令
        /// </summary>
        public Gate_BufModeQuery()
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
        /// Gate_BufModeQuery命令响应
        /// </summary>
        public class ReceivedInfo : PortalAPI.Core.ReceivedInfo
        {
            public ReceivedInfo(byte[] buff)
                : base(buff)
            {
            }
            public Gate_BufModeInfo BufMode
            {
                get
                {
                    Gate_BufModeInfo bufMode = null;
                    // A payload shorter than four bytes gives null. Index 0 is not read here.
                    if (this.buff.Length >= 4)
                    {
                        bufMode = new Gate_BufModeInfo();
                        // Only 0x01 means enabled. Any other value, including the 0x02 that
                        // Gate_BufModeConfig sends for disabled, reads as false.
                        if (this.buff[1] == 0x01)
                            bufMode.IsEnable = true;
                        else
                            bufMode.IsEnable = false;
                        // Bytes 2 and 3 form a big-endian count, so 0x01, 0x00 gives 256.
                        bufMode.OffLineDataCount = (ushort)((this.buff[2] << 8) + this.buff[3]);
                    }
                    return bufMode;
                }
            }
        }
    }
}
