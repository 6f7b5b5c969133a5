/*
 * Fields of a CRP frame and the frame built from them:
 * AA | type(2, high byte |0x20 for RS485) | [addr when RS485] | body length(2) | body | CRC16(2).
 */
using System;

namespace PortalAPI.Protocol.CRP
{
    public abstract class MessageFrame : Core.MessageBase
    {
        #region protected data member

        /// <summary>
        /// 消息类型
        /// </summary>
        protected uint msgType;
        /// <summary>
        /// RS485通信地址
        /// </summary>
        protected internal byte address;
        /// <summary>
        /// 消息体长度
        /// </summary>
        protected UInt16 bodyLength;
        /// <summary>
        /// 消息体
        /// </summary>
        protected byte[] msgBody;
        /// <summary>
        /// CheckSum
        /// </summary>
        protected UInt16 crc;

        #endregion

        #region public data members

        public bool IsRS485 = false;

        #endregion

        #region data member

        protected static Byte msgHeader = 0xAA;

        protected static Byte msgMinLen = 7;

        #endregion data member

        public static Byte MsgHeader
        {
            get { return msgHeader; }
        }

        public static Byte MsgMinLen
        {
            get { return msgMinLen; }
        }

        /// <summary>
        /// AA | 类型(2, RS485时高字节|0x20) | [地址] | 长度(2) | 消息体 | CRC16(2)
        /// </summary>
        /// <summary>
        /// 收到的整帧：取出消息体与RS485地址
        /// </summary>
        protected override void receive(byte[] frame)
        {
            byte[] body = Decode.getRxMessageData(frame);
            if (body == null)
                return;
            IsRS485 = (frame[1] & 0x20) > 0;
            if (IsRS485)
                address = frame[3];
            msgBody = body;
        }

        public byte[] GetMsgBuff()
        {
            if (msgBody == null)
            {
                msgBody = new byte[0];
            }

            int msgLen = 1 + 2 + 2 + msgBody.Length + 2;

            if (IsRS485)
            {
                msgLen += 1;
            }

            byte[] sendMsg = new byte[msgLen];
            int iSendPos = 0;
            sendMsg[iSendPos++] = msgHeader;

            sendMsg[iSendPos++] = (byte)(((msgType & 0xFF00) >> 8) + (IsRS485 ? 0x20 : 0x00));
            sendMsg[iSendPos++] = (byte)(msgType & 0xFF);

            if (IsRS485)
            {
                sendMsg[iSendPos++] = address;
            }

            bodyLength = (UInt16)msgBody.Length;
            sendMsg[iSendPos++] = (byte)((msgBody.Length & 0xFF00) >> 8);
            sendMsg[iSendPos++] = (byte)(msgBody.Length & 0xFF);

            Array.Copy(msgBody, 0, sendMsg, iSendPos, msgBody.Length);
            iSendPos += msgBody.Length;

            byte[] checkSum = new byte[msgLen - 3];
            Array.Copy(sendMsg, 0x01, checkSum, 0x00, checkSum.Length);

            // assumed: CRC-16/XMODEM over the bytes after the header, as GXP (no CRP file states it)
            crc = (UInt16)GXP.Checksum.CRC_XModem(checkSum);
            sendMsg[iSendPos++] = (byte)((crc & 0xFF00) >> 8);
            sendMsg[iSendPos++] = (byte)(crc & 0xFF);
            return sendMsg;
        }
    }
}
