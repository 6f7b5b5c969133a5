/*
 * Splits the byte stream read from the port into whole RRP frames, and maps a frame's type byte to
 * a message object. Parse keeps unfinished bytes in recvbuff between calls, so one Decode must
 * serve one stream and calls must come in arrival order. Every frame it returns has passed
 * Common.ValidateMessage. ParseMessageNotification and GetMessageID both go through getMessageID,
 * which turns a request or reply type byte into the request code from MessageType. The
 * notification path then builds the class named in that table by reflection.
 */
using PortalAPI.Core;
using System;
using System.Collections.Generic;

namespace PortalAPI.Protocol.RRP
{
    internal class Decode : IProcess
    {
        /// <summary>
        /// Bytes from earlier calls that did not yet form a whole frame: a tail starting with A5
        /// 5A, a lone trailing A5, or all bytes while fewer than 8 have arrived. It is null when
        /// nothing is pending.
        /// </summary>
        private byte[] recvbuff;
        /// <summary>
        /// Both ConnectMessage and DisconnectMessage build a new firmware version query on each
        /// read.
        /// </summary>
        public IMessage ConnectMessage
        {
            get
            {
                return new MsgFirmwareVersionQuery();
            }
        }
        public IMessage DisconnectMessage
        {
            get
            {
                return new MsgFirmwareVersionQuery();
            }
        }

        /// <summary>
        /// Appends buff to the pending bytes and scans for A5 5A headers, adding each validated
        /// frame to msgAry and logging skipped bytes through Log.Debug. A header is trusted only
        /// when its length field is in 9..500, so an 8-byte frame with an empty body is never
        /// returned. For example, take 12 bytes holding a valid 9-byte frame followed by A5 5A 00.
        /// The first frame goes into msgAry; at index 9 the header has too few bytes after it, so
        /// those 3 bytes go back into recvbuff and the loop breaks.
        /// </summary>
        void IProcess.Parse(byte[] buff, out List<byte[]> msgAry)
        {
            msgAry = new List<byte[]>();
            if (buff != null)
            {
                if (recvbuff == null)
                    recvbuff = buff;
                else
                {
                    byte[] tmp = new byte[buff.Length + recvbuff.Length];
                    Array.Copy(recvbuff, 0, tmp, 0, recvbuff.Length);
                    Array.Copy(buff, 0, tmp, recvbuff.Length, buff.Length);
                    recvbuff = tmp;
                }
                // Under 8 bytes cannot hold a frame, so they all stay in recvbuff and msgAry stays
                // empty.
                if (recvbuff.Length >= 8)
                {
                    byte[] allBuf = recvbuff;
                    // From here recvbuff is rebuilt only from the unread tail. old_head_index
                    // marks the first byte not yet returned or logged, so the gap up to head_index
                    // is what gets logged as lost.
                    recvbuff = null;
                    int head_index = 0;
                    int old_head_index = 0;
                    while (head_index < allBuf.Length)
                    {
                        if (head_index < allBuf.Length - 1 && allBuf[head_index] == 0xA5 && allBuf[head_index + 1] == 0x5A)
                        {
                            // At most 8 bytes remain from this header, and the length check below
                            // never accepts that as a full frame. They are kept for the next call
                            // and the scan ends; any bytes skipped before this header are logged
                            // first.
                            if (head_index >= allBuf.Length - 8)
                            {
                                recvbuff = new byte[allBuf.Length - head_index];
                                Array.Copy(allBuf, head_index, recvbuff, 0, recvbuff.Length);
                                if (head_index == old_head_index)
                                {
                                    break;
                                }
                                byte[] loseBuffer2 = new byte[head_index - old_head_index];
                                Array.Copy(allBuf, old_head_index, loseBuffer2, 0, loseBuffer2.Length);
                                Log.Debug("丢失的数据2：" + Util.ConvertByteArrayToHexString(loseBuffer2));
                                return;
                            }
                            int len = (int)((allBuf[head_index + 2] << 8) + allBuf[head_index + 3]);
                            // A length outside 9..500 means this A5 5A is not taken as a header,
                            // and the else branch moves on by one byte.
                            if (len <= 500 && len > 8)
                            {
                                // The declared frame runs past the data, so the tail is kept for
                                // the next call. Short claims (50 or less) or short tails (10
                                // bytes or less) simply wait. Otherwise the tail is searched for a
                                // later A5 5A whose own frame fits and validates, so a header with
                                // a large bad length does not hold back the frames behind it.
                                if (len > allBuf.Length - head_index)
                                {
                                    recvbuff = new byte[allBuf.Length - head_index];
                                    Array.Copy(allBuf, head_index, recvbuff, 0, recvbuff.Length);
                                    if (len <= 50 || recvbuff.Length <= 10)
                                    {
                                        break;
                                    }
                                    bool lb = false;
                                    for (int index = 1; index < recvbuff.Length - 1; index++)
                                    {
                                        if (recvbuff[index] == 0xA5 && recvbuff[index + 1] == 0x5A)
                                        {
                                            int length = 0;
                                            // Too close to the end to read a length field: length
                                            // stays 0, and the zero-length copy then fails
                                            // validation.
                                            if (index <= recvbuff.Length - 8)
                                                length = (int)((recvbuff[index + 2] << 8) + recvbuff[index + 3]);
                                            if (length <= recvbuff.Length - index)
                                            {
                                                byte[] newMsgBuffer = new byte[length];
                                                Array.Copy(recvbuff, index, newMsgBuffer, 0, newMsgBuffer.Length);
                                                if (Common.ValidateMessage(newMsgBuffer))
                                                {
                                                    msgAry.Add(newMsgBuffer);
                                                    // index is relative to the tail, which starts at
                                                    // head_index, so this moves past the embedded frame.
                                                    // recvbuff is then cleared and scanning continues
                                                    // after it.
                                                    head_index += (index + newMsgBuffer.Length);
                                                    old_head_index = head_index;

                                                    byte[] loseBuffer2 = new byte[index];
                                                    Array.Copy(recvbuff, 0, loseBuffer2, 0, loseBuffer2.Length);
                                                    Log.Debug("丢失的数据5：" + Util.ConvertByteArrayToHexString(loseBuffer2));
                                                    lb = true;
                                                    recvbuff = null;
                                                    break;
                                                }
                                            }
                                        }
                                    }
                                    if (!lb)
                                    {
                                        break;
                                    }
                                }
                                else
                                {
                                    byte[] newMsgBuffer = new byte[len];
                                    Array.Copy(allBuf, head_index, newMsgBuffer, 0, newMsgBuffer.Length);
                                    // The whole declared frame is present. A valid one is
                                    // returned; otherwise the scan jumps to the next A5 5A inside
                                    // the declared span and logs the skipped bytes.
                                    if (Common.ValidateMessage(newMsgBuffer))
                                    {
                                        msgAry.Add(newMsgBuffer);
                                        head_index += newMsgBuffer.Length;
                                        old_head_index = head_index;
                                    }
                                    else
                                    {
                                        bool fb = false;
                                        for (int index = head_index + 1; index < len + head_index; index++)
                                            if (index + 1 < allBuf.Length && allBuf[index] == 0xA5 && allBuf[index + 1] == 0x5A)
                                            {
                                                fb = true;
                                                byte[] lostBuffer = new byte[index - old_head_index];
                                                Array.Copy(allBuf, old_head_index, lostBuffer, 0, lostBuffer.Length);
                                                Log.Debug("丢失的数据3：" + Util.ConvertByteArrayToHexString(lostBuffer));
                                                head_index = index;
                                                old_head_index = index;
                                                break;
                                            }
                                        if (!fb)
                                        {
                                            byte[] lostBuffer = new byte[allBuf.Length - old_head_index];
                                            Array.Copy(allBuf, old_head_index, lostBuffer, 0, lostBuffer.Length);
                                            Log.Debug("丢失的数据4：" + Util.ConvertByteArrayToHexString(lostBuffer));
                                            // No other header inside the span, so head_index jumps
                                            // past it. The log line covers everything from
                                            // old_head_index to the end of allBuf.
                                            head_index = old_head_index = len + head_index;
                                        }
                                    }
                                }
                            }
                            else
                                head_index++;
                        }
                        else
                        {
                            // On the last byte, an A5 may be the first half of a header split
                            // across reads, so it alone is kept in recvbuff. The unread bytes
                            // before it are logged.
                            if (head_index == allBuf.Length - 1)
                            {
                                int keep = allBuf[head_index] == 0xA5 ? 1 : 0;
                                if (keep == 1)
                                    recvbuff = new byte[] { 0xA5 };
                                byte[] lostBuffer = new byte[allBuf.Length - keep - old_head_index];
                                Array.Copy(allBuf, old_head_index, lostBuffer, 0, lostBuffer.Length);
                                Log.Debug("丢失的数据1：" + Util.ConvertByteArrayToHexString(lostBuffer));
                            }
                            head_index++;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Returns null when the type byte is not in MessageType.msgType. Otherwise Type.GetType
        /// with throwOnError set throws if no class of the table's name exists in this namespace. A
        /// reply byte such as 0x83 becomes 0x82 in getMessageID and finds the same entry, so a
        /// reply and its request build the same class.
        /// </summary>
        public IMessageNotification ParseMessageNotification(byte[] recvMsg)
        {
            IMessageNotification msg = null;
            byte msgType = (byte)getMessageID(recvMsg);
            if (MessageType.msgType.ContainsKey(msgType))
            {
                Type t = Type.GetType("PortalAPI.Protocol.RRP." + MessageType.msgType[msgType].Name, true);
                msg = (IMessageNotification)Activator.CreateInstance(t);
                msg.ReceivedData = recvMsg;
            }
            return msg;
        }
        public uint GetMessageID(byte[] msg)
        {
            return getMessageID(msg);
        }
        /// <summary>
        /// Reads the type byte at index 4 and maps it through MessageType.msgType to the request
        /// code of its pair, so 0x03 and 0x02 both give 0x02; an unknown byte is returned as is. A
        /// frame shorter than 5 bytes starts from UInt32.MaxValue, whose low byte 0xFF is in the
        /// table, so it returns 0xFE.
        /// </summary>
        internal uint getMessageID(byte[] recvMsg)
        {
            uint msgID = UInt32.MaxValue;
            if (recvMsg.Length >= 5)
                msgID = recvMsg[4];
            if (MessageType.msgType.ContainsKey((byte)msgID))
                msgID = MessageType.msgType[(byte)msgID].RequestID;
            return msgID;
        }
    }
}
