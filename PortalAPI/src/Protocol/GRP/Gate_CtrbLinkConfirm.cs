/*
 * Builds a gate link-confirmation command that carries a 32-bit serial number, and reads the
 * serial number back from the reply. The body is always four bytes in big-endian order, and the
 * reply's SerialNumber decodes the same order, so a caller can compare the value it sent with the
 * value returned.
 */
using System;
using PortalAPI.Core;

namespace PortalAPI.Protocol.GRP
{
    /// <summary>
    /// Gate_CtrbLinkConfirm指令
    /// </summary>
    public class Gate_CtrbLinkConfirm : BaseMessage
    {
        /// <summary>
        /// gate连接确认指令
        /// </summary>
        public Gate_CtrbLinkConfirm()
        {
            // Without a serial number the four body bytes are all zero.
            this.msgBody = new byte[4];
        }

        /// <summary>
        /// gate连接确认指令
        /// </summary>
        /// <param name="serialNumber">流水号-一般传当前时间毫秒数，返回时classRSP_READER_CTRB_LINK_CONFIRM流水号应该相同。</param>
        public Gate_CtrbLinkConfirm(UInt32 serialNumber)
        {
            this.msgBody = new byte[4];
            // The most significant byte goes first, so 0x01020304 is sent as 01 02 03 04.
            this.msgBody[0] = (byte)((serialNumber >> 24) & 0xFF);
            this.msgBody[1] = (byte)((serialNumber >> 16) & 0xFF);
            this.msgBody[2] = (byte)((serialNumber >> 8) & 0xFF);
            this.msgBody[3] = (byte)((serialNumber) & 0xFF);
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
        /// Gate_CtrbLinkConfirm命令响应
        /// </summary>
        public class ReceivedInfo : PortalAPI.Core.ReceivedInfo
        {
            public ReceivedInfo(byte[] buff)
                : base(buff)
            {
            }
            public UInt32 SerialNumber
            {
                get
                {
                    UInt32 sn = 0;
                    // A four-byte payload is read from index 0. A five-byte payload skips index 0
                    // and reads indexes 1 to 4. Any other length gives 0.
                    if (this.buff.Length == 4)
                        sn = (UInt32)((this.buff[0] << 24) + (this.buff[1] << 16) + (this.buff[2] << 8) + (this.buff[3]));
                    else if (this.buff.Length == 5)
                        sn = (UInt32)((this.buff[1] << 24) + (this.buff[2] << 16) + (this.buff[3] << 8) + (this.buff[4]));
                    return sn;
                }
            }
        }
    }
}
