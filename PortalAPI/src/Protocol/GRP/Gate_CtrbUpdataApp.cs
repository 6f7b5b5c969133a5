/*
 * Builds a firmware upgrade command whose body is a four-byte big-endian serial number followed by
 * the raw package bytes. It decodes the reply into a result byte, an echoed serial number and a
 * success flag, so a caller can match the reply's SerialNumber against the one it sent.
 */
using System;
using PortalAPI.Core;
using PortalAPI.EntityClass;

namespace PortalAPI.Protocol.GRP
{
    /// <summary>
    /// Gate_CtrbUpdataApp指令
    /// </summary>
    public class Gate_CtrbUpdataApp:BaseMessage
    {
        /// <summary>
        /// gate程序升级指令
        /// </summary>
        /// <param name="package">升级包</param>
        public Gate_CtrbUpdataApp(Gate_CtrbUpdataAppPackage package)
        {
            // A null UpdataPackage still sends the four serial-number bytes on their own.
            int pacLength = 4;
            if (package.UpdataPackage!=null)
                pacLength += package.UpdataPackage.Length;
            this.msgBody = new byte[pacLength];
            // The serial number 0x00000102 goes out as 00 00 01 02.
            this.msgBody[0] = (byte)((package.SerialNumber >> 24) & 0xFF);
            this.msgBody[1] = (byte)((package.SerialNumber >> 16) & 0xFF);
            this.msgBody[2] = (byte)((package.SerialNumber >> 8) & 0xFF);
            this.msgBody[3] = (byte)((package.SerialNumber) & 0xFF);
            if (package.UpdataPackage != null)
                Array.Copy(package.UpdataPackage, 0, this.msgBody, 4, package.UpdataPackage.Length);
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
        /// Gate_CtrbUpdataApp命令响应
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
                    // Only index 0 is read here, and an empty payload gives 0.
                    if (this.buff.Length >= 1)
                        result = this.buff[0];
                    return result;
                }
            }

            public UInt32 SerialNumber
            {
                get
                {
                    UInt32 sn = 0;
                    // Bytes 1 to 4 are read in big-endian order. A payload under five bytes gives
                    // 0.
                    if (this.buff.Length >= 5)
                        sn = (UInt32)((this.buff[1] << 24) + (this.buff[2] << 16) + (this.buff[3] << 8) + (this.buff[4]));
                    return sn;
                }
            }
            public bool IsSuccessded
            {
                get
                {
                    bool success = false;
                    // Success needs at least six bytes and a zero at index 5. A short payload or
                    // any non-zero status reads as false.
                    if (this.buff.Length >= 6)
                    {
                        if (this.buff[5] == 0)
                            success = true;
                    }
                    return success;
                }
            }
        }
    }
}
