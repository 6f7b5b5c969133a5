/*
 * Computes a one-byte additive checksum and validates messages whose final byte holds it,
 * recomputing the checksum over every byte before the last.
 */
using System;

namespace PortalAPI.Protocol.GRP
{
    /// <summary>
    /// CRC校验
    /// </summary>
    public class CRCClass
    {
        /// <summary>
        /// 计算CRC校验和
        /// </summary>
        /// <param name="buff">需要计算校验和的数据</param>
        /// <returns>数据buff的校验和</returns>
        public static byte GetCRC(byte[] buff)
        {
            uint iSum = 0;
            byte crc;
            foreach (byte b in buff)
                iSum += b;
            crc = (byte)(iSum & 0xff);
            // Returns the two's complement of the low byte, so the data plus the checksum sums to
            // zero mod 256; for example, bytes 01 02 sum to 03, giving FD.
            return (byte)(~crc + 1);
        }
        /// <summary>
        /// 检验CRC校验和
        /// </summary>
        /// <param name="msgBuff">需要检验的整个报文，最后一个是校验和</param>
        /// <returns>校验是否成功，成功返回true,失败返回false</returns>
        public static bool ValidateCRC(byte[] msgBuff)
        {
            // Messages shorter than five bytes are rejected without checking.
            if (msgBuff.Length < 5)
                return false;
            byte[] tempbuff = new byte[msgBuff.Length - 1];
            Array.Copy(msgBuff, 0, tempbuff, 0, tempbuff.Length);
            byte crc = PortalAPI.Protocol.GRP.CRCClass.GetCRC(tempbuff);

            return crc == msgBuff[msgBuff.Length - 1];
        }
    }
}
