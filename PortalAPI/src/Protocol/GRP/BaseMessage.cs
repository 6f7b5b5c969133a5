/*
 * Builds outgoing GRP command frames. The command code comes from the concrete class name, and
 * each frame holds header, length, address, command code, body and CRC.
 */
using System;
using PortalAPI.Core;

namespace PortalAPI.Protocol.GRP
{
    /// <summary>
    /// GRP 指令消息基类
    /// 帧格式: EA | 长度(2B, 标识字起至校验和的字节数) | 标识字 | 命令码 | 消息体 | 校验和(CRCClass)
    /// </summary>
    public abstract class BaseMessage : MessageFrame, IMessage
    {
        /// <summary>
        /// Preset frame. While it is null, every read builds a new frame.
        /// </summary>
        private byte[] txData;

        protected BaseMessage()
        {
            uint type;
            if (MessageType.msgClass.TryGetValue(GetType().Name, out type))
                msgType = type;
        }

        /// <summary>
        /// 命令码, 与应答帧的Decode.getRxMessageID相同
        /// </summary>
        public uint MessageID
        {
            // Only the low byte of msgType is sent, and 162 is reported as 161 so it matches
            // Decode.getRxMessageID.
            get { return msgType == 162 ? 161 : (msgType & 0xFF); }
        }

        /// <summary>
        /// 发送的整帧, 每次读取时按当前的命令码、标识字和消息体生成(除非已设置)
        /// </summary>
        public byte[] TransmitterData
        {
            get { return txData ?? GetMsgBuff(); }
            set { txData = value; }
        }

        private byte[] GetMsgBuff()
        {
            int n = msgBody == null ? 0 : msgBody.Length;
            msgLength = (ushort)n;
            byte[] buff = new byte[n + 6];
            buff[0] = head;
            // The length counts address, command code, body and CRC. For example, a 2-byte body
            // gives 0x0005 and an 8-byte frame.
            buff[1] = (byte)((n + 3) >> 8);
            buff[2] = (byte)(n + 3);
            buff[3] = address;
            buff[4] = (byte)msgType;
            if (n > 0)
                Array.Copy(msgBody, 0, buff, 5, n);
            // The CRC covers all n + 5 bytes before it.
            byte[] sumData = new byte[n + 5];
            Array.Copy(buff, sumData, sumData.Length);
            crc = CRCClass.GetCRC(sumData);
            buff[n + 5] = crc;
            return buff;
        }
    }
}
