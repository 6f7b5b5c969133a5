/*
 * Cuts GXP frames out of a byte stream and builds notification objects from them. Parse appends
 * each chunk to buffList, which keeps leftover bytes between calls. It drops bytes until it finds
 * a header, reads the body length, and waits for the rest. It emits the frame only if its CRC
 * matches. ParseMessageNotification then picks a class by the frame's type code through
 * MessageType.msgType and creates it by reflection.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using PortalAPI.Core;


namespace PortalAPI.Protocol.GXP
{
    internal class Decode : IProcess
    {
        byte[] recvbuff;

        #region IProcess 成员
        List<byte> buffList = new List<byte>();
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

            if (buff == null)
                return;

            for (int i = 0; i < buff.Length; i++)
                buffList.Add(buff[i]);

            if (buffList.Count < MessageFrame.MsgMinLen)
                return;

            while (buffList.Count > 0)
            {
                // Any bytes before a header byte are thrown away for good.
                while (buffList.Count > 0 && buffList[0] != MessageFrame.MsgHeader)
                {
                    buffList.RemoveAt(0);
                }

                if (buffList.Count < MessageFrame.MsgMinLen)
                    return;

                if (buffList[0] == MessageFrame.MsgHeader)
                {
                    int rs485 = (buffList[3] & 0x20) != 0 ? 1 : 0;
                    int i = 3 + 2 + rs485;
                    if (0 > buffList.Count - MessageFrame.MsgMinLen)
                    {
                        return;
                    }
                    int len = Convert.ToInt32(buffList[i]) * 256 + Convert.ToInt32(buffList[i + 1]);

                    // The frame is not complete yet, so return and keep the bytes for the next
                    // call's data to finish it.
                    if (len + MessageFrame.MsgMinLen + rs485 > buffList.Count)
                    {
                        return;
                    }

                    byte[] buffMsg = new byte[len + MessageFrame.MsgMinLen + rs485];

                    Array.Copy(buffList.ToArray(), 0, buffMsg, 0, buffMsg.Length);

                    // On a CRC mismatch only the header byte is dropped. The scan then resumes at
                    // the next header inside the bad frame, rather than losing a whole frame's
                    // worth of bytes.
                    if (Checksum.CheckCRC(buffMsg))
                    {
                        msgAry.Add(buffMsg);
                        buffList.RemoveRange(0, buffMsg.Length);
                    }
                    else
                        buffList.RemoveAt(0);
                }
            }
        }

        public IMessageNotification ParseMessageNotification(byte[] recvMsg)
        {
            IMessageNotification notice = null;

            UInt32 type = Convert.ToUInt16(GetMessageType(recvMsg));

            if (MessageType.msgType.ContainsKey(type))
            {
                // The class is looked up by name in Decode's own namespace with throwOnError true,
                // so a code listed in msgType without a matching class throws. CreateInstance with
                // null arguments needs a parameterless constructor.
                Type t = Type.GetType(MethodBase.GetCurrentMethod().DeclaringType.Namespace + "." + MessageType.msgType[type], true);
                notice = (IMessageNotification)System.Activator.CreateInstance(t, null);

                try
                {
                    // Failures while setting ReceivedData are swallowed, and the object is still
                    // returned.
                    notice.ReceivedData = recvMsg;
                }
                catch (Exception)
                {
                }
            }
            return notice;
        }

        public uint GetMessageType(byte[] msg)
        {
            uint type = 0;
            // Computes the same code as Common.GetMessageID without the RS485 address byte; a null
            // or short message gives 0.
            if (msg != null && msg.Length >= (4 + 1))
                type = Convert.ToUInt16(((msg[3] & 0x1F) << 8) + msg[4]);
            return type;
        }

        public uint GetMessageID(byte[] msg)
        {
            return Common.GetMessageID(msg);
        }
        #endregion
    }
}
