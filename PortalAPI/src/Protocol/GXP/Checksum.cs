/*
 * CRC-16/XMODEM of the GXP frames (poly 0x1021, init 0), over the bytes between the header and the CRC.
 */
using System;

namespace PortalAPI.Protocol.GXP
{
    internal static class Checksum
    {
        /// <summary>
        /// CRC-16/XMODEM：多项式0x1021，初值0，不反转，不异或
        /// </summary>
        internal static Int16 CRC_XModem(byte[] data)
        {
            int crc = 0;
            foreach (byte b in data)
            {
                // Each byte enters the high half of the register before its eight shift steps.
                crc ^= b << 8;
                for (int i = 0; i < 8; i++)
                {
                    if ((crc & 0x8000) != 0)
                        crc = (crc << 1) ^ 0x1021;
                    else
                        crc <<= 1;
                }
                // The int grows with each left shift, so it is cut back to 16 bits after every
                // byte.
                crc &= 0xFFFF;
            }
            // The cast can yield a negative Int16; CheckCRC casts it back to ushort before
            // comparing.
            return (Int16)crc;
        }

        /// <summary>
        /// 校验整帧：帧头之后到CRC之前的字节，与最后两字节(高位在前)比较
        /// </summary>
        internal static bool CheckCRC(byte[] msgbuff)
        {
            if (msgbuff == null || msgbuff.Length < 3)
                return false;

            // Length minus 3 leaves out the header byte and the two CRC bytes. A 3-byte frame
            // hashes nothing and passes only if its last two bytes are zero.
            byte[] data = new byte[msgbuff.Length - 3];
            Array.Copy(msgbuff, 1, data, 0, data.Length);
            ushort crc = (ushort)CRC_XModem(data);
            return crc == ((msgbuff[msgbuff.Length - 2] << 8) + msgbuff[msgbuff.Length - 1]);
        }
    }
}
