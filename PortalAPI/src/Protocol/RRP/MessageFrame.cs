/*
 * Holds the parts of an RRP frame and converts between them and bytes. receive copies the body out
 * of a whole received frame, and GetMsgBuff rebuilds the frame from msgType and msgBody, filling
 * in the length and check byte.
 */
using System;

namespace PortalAPI.Protocol.RRP
{
    public abstract class MessageFrame : Core.MessageBase
    {
        protected byte[] msgHeader = new byte[2] { 0xA5, 0x5A };
        protected ushort msgLength;
        protected byte msgType;
        protected byte[] msgBody = new byte[0];
        protected byte crc;
        protected byte[] msgEnd = new byte[2] { 0x0D, 0x0A };

        /// <summary>
        /// 收到的整帧：取出消息体
        /// </summary>
        protected override void receive(byte[] frame)
        {
            if (frame == null || frame.Length < 8)
                return;
            msgBody = new byte[frame.Length - 8];
            Array.Copy(frame, 5, msgBody, 0, msgBody.Length);
        }

        public byte[] GetMsgBuff()
        {
            // The length field counts the whole frame, as Common.ValidateMessage requires. An
            // empty body with type 0x02 gives A5 5A 00 08 02 0A 0D 0A, where 0x0A is the XOR of
            // 00, 08 and 02.
            msgLength = (ushort)(8 + msgBody.Length);
            byte[] buff = new byte[msgLength];
            int offset = 0;
            Array.Copy(msgHeader, 0, buff, 0, 2);

            offset += 2;
            buff[offset] = (byte)(msgLength >> 8);
            offset++;
            buff[offset] = (byte)(msgLength & 0xff);
            offset++;
            buff[offset] = (byte)msgType;
            offset++;
            Array.Copy(msgBody, 0, buff, offset, msgBody.Length);
            offset += msgBody.Length;
            crc = Checksum.ComputeCRC(buff, buff.Length - 3);
            buff[offset] = crc;
            offset++;
            Array.Copy(msgEnd, 0, buff, offset, 2);
            return buff;
        }
    }
}
