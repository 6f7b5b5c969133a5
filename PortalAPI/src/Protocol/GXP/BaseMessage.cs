/*
 * Base of the GXP requests. TransmitterData is MessageFrame.GetMsgBuff() each time it is read,
 * unless it was set. MessageID is Common.GetMessageID of that frame, as Decode gives it for the reply.
 * A received frame sets rxData, the body and the RS485 address.
 */
using System;
using PortalAPI.Core;

namespace PortalAPI.Protocol.GXP
{
    /// <summary>
    /// GXP 指令消息基类
    /// </summary>
    public abstract class BaseMessage : MessageFrame, IMessage
    {
        private byte[] txData;

        protected BaseMessage()
        {
            uint type;
            if (MessageType.msgClass.TryGetValue(GetType().Name, out type))
                msgType = type;
        }

        public uint MessageID
        {
            get { return Common.GetMessageID(TransmitterData); }
        }

        public byte[] TransmitterData
        {
            get { return txData ?? GetMsgBuff(); }
            set { txData = value; }
        }

        /// <summary>
        /// 取出消息体：5A 00 01 | 类型(2) | [地址] | 长度(2) | 消息体 | CRC16(2)，帧不完整时返回null
        /// </summary>
        internal static byte[] getRxMessageData(byte[] msg)
        {
            if (msg == null || msg.Length < MsgMinLen || msg[0] != MsgHeader)
                return null;
            int pos = Common.IsRS485(msg) ? 6 : 5;
            if (msg.Length < pos + 2 + 2)
                return null;
            int len = (msg[pos] << 8) + msg[pos + 1];
            pos += 2;
            if (len > msg.Length - pos - 2)
                len = msg.Length - pos - 2;
            byte[] body = new byte[len];
            Array.Copy(msg, pos, body, 0, len);
            return body;
        }
    }
}
