/*
 * Splits the CRP byte stream into frames: partial data is kept for the next read, bytes that do not
 * start a frame with a good CRC are dropped, and an unfinished frame is given up once a whole good
 * frame follows it. Names the message ID of a frame and creates the notification class the CRP
 * MessageType table names for it.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using PortalAPI.Core;

namespace PortalAPI.Protocol.CRP
{
    /// <summary>
    /// BaseReader creates one per Connect and calls Parse under its receive lock, so buffList is
    /// used by one thread at a time.
    /// </summary>
    internal class Decode : IProcess
    {
        /// <summary>
        /// Bytes received but not yet returned as frames, kept between Parse calls.
        /// </summary>
        List<byte> buffList = new List<byte>();

        #region IProcess 成员
        /// <summary>
        /// Returns a new MsgReaderInfoQuery on each read; DisconnectMessage returns the same query
        /// type.
        /// </summary>
        public IMessage ConnectMessage
        {
            get { return new MsgReaderInfoQuery(); }
        }

        public IMessage DisconnectMessage
        {
            get { return new MsgReaderInfoQuery(); }
        }

        void IProcess.Parse(byte[] buff, out List<byte[]> msgAry)
        {
            msgAry = new List<byte[]>();

            // A null chunk returns at once, so bytes already buffered wait for the next call.
            if (buff == null)
                return;

            buffList.AddRange(buff);

            while (buffList.Count > 0)
            {
                while (buffList.Count > 0 && buffList[0] != MessageFrame.MsgHeader)
                {
                    buffList.RemoveAt(0);
                }

                int size = frameSize(0);
                if (size == 0)
                {
                    // 帧未收完：若其后已有一个完整且校验正确的帧，则丢弃之前的字节
                    int next = nextFrame();
                    // Example: a truncated frame AA 00 10 00 40 claims a 64-byte body (size 71).
                    // If a complete good frame starts at index 6, next is 6 and the six bytes
                    // before it are dropped.
                    if (next < 0)
                        return;
                    buffList.RemoveRange(0, next);
                    continue;
                }

                byte[] buffMsg = new byte[size];
                buffList.CopyTo(0, buffMsg, 0, size);

                // A bad CRC drops only the header byte, so a real frame starting inside those
                // bytes is found on the next pass.
                if (GXP.Checksum.CheckCRC(buffMsg))
                {
                    msgAry.Add(buffMsg);
                    buffList.RemoveRange(0, size);
                }
                else
                    buffList.RemoveAt(0);
            }
        }

        /// <summary>
        /// start处帧的长度，未收完时为0
        /// </summary>
        int frameSize(int start)
        {
            // The length field follows the header and two type bytes, one byte later when bit 0x20
            // marks an RS485 frame with an address. Example: length 00 05 gives 5 + 7 = 12 bytes,
            // or 13 with RS485.
            int i = start + 3;
            int minLen = MessageFrame.MsgMinLen;
            if (buffList.Count - start < minLen)
                return 0;
            if ((buffList[start + 1] & 0x20) > 0)
            {
                i++;
                minLen++;
                if (buffList.Count - start < minLen)
                    return 0;
            }
            int size = buffList[i] * 256 + buffList[i + 1] + minLen;
            return size > buffList.Count - start ? 0 : size;
        }

        /// <summary>
        /// 缓存中下一个完整且校验正确的帧的位置，没有时为-1
        /// </summary>
        int nextFrame()
        {
            // Starts at 1 because index 0 is the frame that is still incomplete.
            for (int k = 1; k < buffList.Count; k++)
            {
                if (buffList[k] != MessageFrame.MsgHeader)
                    continue;
                int size = frameSize(k);
                if (size == 0)
                    continue;
                byte[] buffMsg = new byte[size];
                buffList.CopyTo(k, buffMsg, 0, size);
                if (GXP.Checksum.CheckCRC(buffMsg))
                    return k;
            }
            return -1;
        }

        public IMessageNotification ParseMessageNotification(byte[] recvMsg)
        {
            IMessageNotification notice = null;

            // The type masks off the RS485 flag, so a notification is looked up by type alone,
            // whatever its address.
            ushort type = (ushort)GetMessageType(recvMsg);

            if (MessageType.msgType.ContainsKey(type))
            {
                // The class name comes from the MessageType table and must be in this namespace
                // with a parameterless constructor; otherwise null is returned.
                Type t = Type.GetType(MethodBase.GetCurrentMethod().DeclaringType.Namespace + "." + MessageType.msgType[type], false);
                if (t != null && t.GetConstructor(Type.EmptyTypes) != null)
                {
                    notice = (IMessageNotification)Activator.CreateInstance(t);
                    try
                    {
                        // A throwing setter is ignored, and the notification is returned with
                        // whatever fields were already set.
                        notice.ReceivedData = recvMsg;
                    }
                    catch (Exception)
                    {
                    }
                }
            }
            return notice;
        }

        public uint GetMessageType(byte[] msg)
        {
            uint type = 0;
            if (msg != null && msg.Length >= (2 + 1))
                type = (uint)(((msg[1] & 0x1F) << 8) + msg[2]);
            return type;
        }

        public uint GetMessageID(byte[] msg)
        {
            return getMessageID(msg);
        }
        #endregion

        /// <summary>
        /// 消息类型，RS485时为 (类型 &lt;&lt; 8) + 地址
        /// </summary>
        internal static uint getMessageID(byte[] msg)
        {
            // Frames under three bytes get uint.MaxValue.
            uint msgid = uint.MaxValue;
            if (msg == null || msg.Length < 2 + 1)
                return msgid;

            msgid = (uint)(((msg[1] & 0x1F) << 8) + msg[2]);
            // Example: 21 05 with address 03 gives 0x010503, so replies from different RS485
            // addresses match different requests. A three-byte frame with the flag keeps the type
            // alone.
            if ((msg[1] & 0x20) > 0 && msg.Length >= 3 + 1)
                msgid = (msgid << 8) + msg[3];
            return msgid;
        }

        /// <summary>
        /// 取出消息体，帧不完整时返回null
        /// </summary>
        internal static byte[] getRxMessageData(byte[] msg)
        {
            if (msg == null || msg.Length < MessageFrame.MsgMinLen || msg[0] != MessageFrame.MsgHeader)
                return null;
            int pos = ((msg[1] & 0x20) > 0) ? 4 : 3;
            // Requires room for the length field and the two CRC bytes.
            if (msg.Length < pos + 2 + 2)
                return null;
            int len = (msg[pos] << 8) + msg[pos + 1];
            pos += 2;
            // The length is clamped to the bytes before the CRC. Example: a 12-byte plain frame
            // whose length field says 10 yields a 5-byte body (12 − 5 − 2).
            if (len > msg.Length - pos - 2)
                len = msg.Length - pos - 2;
            byte[] body = new byte[len];
            Array.Copy(msg, pos, body, 0, len);
            return body;
        }
    }
}
