/*
 * Base of the LRP requests. TransmitterData is built from the frame fields each time it is read:
 * A0 | Len = body length + 3 | addr | cmd | body | check. MessageID is the command code, which
 * Decode.GetMessageID gives for the reply. A received frame sets rxData and the address.
 */
using System;
using PortalAPI.Core;

namespace PortalAPI.Protocol.LRP
{
    /// <summary>
    /// LRP 指令消息基类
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

        /// <summary>
        /// 命令码, 与应答帧的Decode.GetMessageID相同
        /// </summary>
        public uint MessageID
        {
            get { return msgType; }
        }

        /// <summary>
        /// 发送的整帧, 每次读取时按当前的命令码、地址和消息体生成(除非已设置)
        /// </summary>
        public byte[] TransmitterData
        {
            get { return txData ?? GetMsgBuff(); }
            set { txData = value; }
        }

        private byte[] GetMsgBuff()
        {
            int n = msgBody == null ? 0 : msgBody.Length;
            msgLength = (byte)(n + 3);
            byte[] buff = new byte[n + 5];
            buff[0] = head;
            buff[1] = msgLength;
            buff[2] = address;
            buff[3] = (byte)msgType;
            if (n > 0)
                Array.Copy(msgBody, 0, buff, 4, n);
            crc = Decode.getCheckSum(buff, n + 4);
            buff[n + 4] = crc;
            return buff;
        }
    }
}
