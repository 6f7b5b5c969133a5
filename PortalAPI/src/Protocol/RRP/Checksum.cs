/*
 * Check byte of the RRP frames: A5 5A | length(2) | type | body | check | 0D 0A.
 */
namespace PortalAPI.Protocol.RRP
{
    internal static class Checksum
    {
        /// <summary>
        /// 校验字节，length 为校验字节所在位置
        /// </summary>
        internal static byte ComputeCRC(byte[] buff, int length)
        {
            // assumed: XOR of the length, type and body bytes (buff[2..length)); no file states the algorithm
            byte crc = 0;
            for (int i = 2; i < length; i++)
                crc ^= buff[i];
            return crc;
        }
    }
}
