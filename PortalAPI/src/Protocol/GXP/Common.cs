/*
 * Reads the GXP header fields. Bit 0x20 of byte 3 marks a frame that carries an RS485 address byte
 * at offset 5, which shifts every later field by one. GetMessageID, IsRS485 and Validate all rely
 * on that rule.
 */
namespace PortalAPI.Protocol.GXP
{
    class Common
    {
        internal static uint GetMessageID(byte[] recvMsg)
        {
            uint msgid = uint.MaxValue;

            if (recvMsg.Length >= 4 + 1)
            {
                // Takes the low 5 bits of byte 3 and all of byte 4. For example, 0x21 0x05 0x07
                // gives 0x0105, and then 0x010507 once the address byte is appended.
                msgid = (((uint)recvMsg[3] & 0x1F) << 8) + recvMsg[4];
            }

            if (IsRS485(recvMsg) && recvMsg.Length >= 5 + 1)
            {
                msgid = (msgid << 8) + recvMsg[5];
            }
            
            return msgid;
        }

        internal static bool IsRS485(byte[] recvMsg)
        {
            //默认不是485
            if (recvMsg.Length < 3 + 1)
            {
                return false;
            }

            return ((recvMsg[3] & 0x20) > 0);
        }

        internal static bool Validate(byte[] msgbuff)
        {
            int iRecvPos = 0;
            int bodyLength = 0;

            if (msgbuff.Length >= 0 + 1)
            {
                if (msgbuff[iRecvPos] != MessageFrame.MsgHeader)
                {
                    return false;
                }
                iRecvPos += 1;
            }
            if (msgbuff.Length >= 1 + 4)
            {
                iRecvPos += 2;
                //消息类型
                if ((msgbuff[iRecvPos] & 0x20) > 0)
                {
                    iRecvPos += 1;
                }
                iRecvPos += 2;
            }
            if (msgbuff.Length >= iRecvPos + 2)
            {
                //消息体长度
                bodyLength = (msgbuff[iRecvPos] << 8) + msgbuff[iRecvPos + 1];
                // The 4 covers the 2 length bytes and the 2 CRC bytes, so a frame without an
                // address is 9 + body length bytes long. A buffer too short to reach a field skips
                // that check and falls through to CheckCRC.
                if (bodyLength + iRecvPos + 4 != msgbuff.Length)
                {
                    return false;
                }
            }

            if (!Checksum.CheckCRC(msgbuff))
            {
                return false;
            }

            return true;
        }
    }
}
