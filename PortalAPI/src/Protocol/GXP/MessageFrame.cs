/*
 * Base for GXP command frames: it turns a message type, an optional RS485 address and a body into
 * an outgoing byte frame, and takes the body and address back out of a received frame. receive and
 * GetMsgBuff share msgBody, IsRS485 and address. After a reply has been received, msgBody holds
 * the reply body, and any frame built afterwards uses the RS485 mode and address taken from that
 * reply. Derived messages fill msgBody before GetMsgBuff lays out the frame.
 */
using System;
using System.Collections.Generic;

namespace PortalAPI.Protocol.GXP
{  
    public abstract class MessageFrame : Core.MessageBase
    {
        #region protected data member



        /// <summary>
        /// 消息类型 消息类型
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






        /// <summary>
        /// 定义错误信息，从0-8        
        /// </summary>
        public static Dictionary<byte, string> ERROR_DICTIONARY = new Dictionary<byte, string> {{0x00, "错误的类型号"},
                                                                                        { 0x01, "CRC校验错误"},
                                                                                        { 0x02, "错误的MID"},
                                                                                        { 0x03, "协议控制字其他错误"},
                                                                                        { 0x04,"当前状态无法执行该指令"},
                                                                                        { 0x05, "指令队列已满"},
                                                                                        { 0x06, "消息参数不完整"},
                                                                                        {0x07, "帧长度超过限制"},
                                                                                        {0x08, "其他错误" }
                                                                                         };
        /// <summary>
        /// Chooses the RS485 layout: when true, GetMsgBuff adds 0x20 to the high type byte and
        /// inserts the address byte; receive sets it from each incoming frame.
        /// </summary>
        public bool IsRS485 = false;
        #endregion
        #region data member

        protected static Byte msgHeader = 0x5A;

        /// <summary>
        /// Size of the shortest frame: header 1 + fixed 2 + type 2 + length 2 + CRC 2 = 9, an empty
        /// body without the RS485 address byte.
        /// </summary>
        protected static Byte msgMinLen = 9;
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
        /// 收到的整帧：取出消息体与RS485地址
        /// </summary>
        protected override void receive(byte[] frame)
        {
            byte[] body = BaseMessage.getRxMessageData(frame);
            // A null body leaves every field, IsRS485 and address included, as it was.
            if (body == null)
                return;
            // In the RS485 layout that GetMsgBuff writes, index 5 comes after the header (0), the
            // two fixed bytes (1-2) and the type (3-4), so it holds the address.
            IsRS485 = Common.IsRS485(frame);
            if (IsRS485)
                address = frame[5];
            msgBody = body;
        }

        public byte[] GetMsgBuff()
        {
            if (msgBody == null)
            {
                // A null body is sent as empty, giving a 9-byte frame, or 10 in RS485 mode.
                msgBody = new byte[0];
            }

            // For example, a 4-byte body gives 13 bytes, or 14 in RS485 mode.
            int msgLen = 1 + 2 + 2 + 2 + msgBody.Length + 2;

            if (IsRS485)
            {
                msgLen += 1;
            }

            byte[] sendMsg = new byte[msgLen];
            int iSendPos = 0;
            sendMsg[iSendPos] = msgHeader;
            iSendPos++;

            sendMsg[iSendPos++] = 0x00;
            sendMsg[iSendPos++] = 0x01;

            // Only the low 16 bits of msgType are written, high byte first; type 0x0075 in RS485
            // mode gives 0x20, 0x75.
            sendMsg[iSendPos++] = (byte)(((msgType & 0xFF00) >> 8) + (IsRS485 ? 0x20 : 0x00));
            sendMsg[iSendPos++] = (byte)(msgType & 0xFF);

            if (IsRS485)
            {
                sendMsg[iSendPos++] = address;
            }

            // Body length goes out big-endian in two bytes.
            sendMsg[iSendPos++] = (byte)((msgBody.Length & 0xFF00) >> 8);
            sendMsg[iSendPos++] = (byte)(msgBody.Length & 0xFF);

            Array.Copy(msgBody, 0, sendMsg, iSendPos, msgBody.Length);
            iSendPos += msgBody.Length;

            // CRC input is everything after the header and before the two CRC bytes; for an empty
            // non-RS485 body that is the 6 bytes at indexes 1-6.
            byte[] checkSum = new byte[msgLen - 3];
            Array.Copy(sendMsg, 0x01, checkSum, 0x00, checkSum.Length);

            Int16 crc = Checksum.CRC_XModem(checkSum);
            sendMsg[iSendPos++] = (byte)(((crc & 0xFF00) >> 8) & 0xFF);
            sendMsg[iSendPos++] = (byte)(crc & 0xFF);
            return sendMsg;
        }
    }
}
