/*
 * Checks a whole RRP frame: header, length field = frame length, check byte and tail.
 */
namespace PortalAPI.Protocol.RRP
{
    internal static class Common
    {
        /// <summary>
        /// A5 5A | 长度(2)=整帧长度 | 类型 | 消息体 | 校验 | 0D 0A
        /// </summary>
        internal static bool ValidateMessage(byte[] msg)
        {
            if (msg == null || msg.Length < 8)
                return false;
            if (msg[0] != 0xA5 || msg[1] != 0x5A)
                return false;
            if (((msg[2] << 8) + msg[3]) != msg.Length)
                return false;
            if (msg[msg.Length - 3] != Checksum.ComputeCRC(msg, msg.Length - 3))
                return false;
            return msg[msg.Length - 2] == 0x0D && msg[msg.Length - 1] == 0x0A;
        }
    }
}
