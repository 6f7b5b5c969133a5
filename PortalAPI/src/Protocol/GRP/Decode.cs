/*
 * Splits a GRP byte stream into checked frames and turns them into notification objects. Parse
 * joins new bytes with the tail kept in recvbuff from the last call, scans for 0xEA starts,
 * validates candidates with checkData, logs skipped bytes and holds back incomplete frames.
 * ParseMessageNotification maps the command code read by getRxMessageID to a class name and fills
 * a new instance. ParseSubMessageNotification hands embedded frames to another protocol's decoder.
 */
using System;
using System.Collections.Generic;
using PortalAPI.Core;

namespace PortalAPI.Protocol.GRP
{
    internal class Decode : IProcess
    {
        private List<byte> buffList = new List<byte>();
        /// <summary>
        /// Each read returns a new link-confirm message, and DisconnectMessage returns the same
        /// kind.
        /// </summary>
        public IMessage ConnectMessage
        {
            get { return new Gate_CtrbLinkConfirm(0); }
        }

        public IMessage DisconnectMessage
        {
            get { return new Gate_CtrbLinkConfirm(0); }
        }

        #region IProcess 成员
        /// <summary>
        /// 按通讯消息体生成实体类的方法，创建解码类，从而可以按返回的解码类获取消息的具体内容
        /// </summary>
        /// <returns></returns>
        public IMessageNotification ParseMessageNotification(byte[] recvMsg)
        {
            IMessageNotification iMsg = null;
            uint msgID = Decode.getRxMessageID(recvMsg);
            if (MessageType.msgType.ContainsKey(msgID))
            {
                // The name is resolved in this namespace with throwOnError set, so a mapped name
                // with no matching class throws rather than giving null. The class needs a public
                // parameterless constructor.
                Type clsHandle = System.Type.GetType("PortalAPI.Protocol.GRP." + MessageType.msgType[msgID], true);
                iMsg = (IMessageNotification)Activator.CreateInstance(clsHandle);
                iMsg.ReceivedData = recvMsg;
            }
            return iMsg;
        }

        public static IMessageNotification ParseSubMessageNotification(byte[] subMsg, ProtocolVersion pVer)
        {
            IMessageNotification iMsg = null;
            // A new decoder of the chosen protocol is created on each call, and any other version
            // yields null.
            switch (pVer)
            {
                case ProtocolVersion.CRP:
                    PortalAPI.Protocol.CRP.Decode cPro = new PortalAPI.Protocol.CRP.Decode();
                    iMsg = cPro.ParseMessageNotification(subMsg);
                    break;
                case ProtocolVersion.GXP:
                    PortalAPI.Protocol.GXP.Decode gPro = new PortalAPI.Protocol.GXP.Decode();
                    iMsg = gPro.ParseMessageNotification(subMsg);
                    break;
                case ProtocolVersion.LRP:
                    PortalAPI.Protocol.LRP.Decode lPro = new PortalAPI.Protocol.LRP.Decode();
                    iMsg = lPro.ParseMessageNotification(subMsg);
                    break;
                case ProtocolVersion.RRP:
                    PortalAPI.Protocol.RRP.Decode rPro = new PortalAPI.Protocol.RRP.Decode();
                    iMsg = rPro.ParseMessageNotification(subMsg);
                    break;
            }
            return iMsg;
        }

        /// <summary>
        /// 流数据转换方法，某些大数据情况下会将通信连接的流数据拆分为多个包发送，需要实现此方法
        /// </summary>
        /// <param name="buff"></param>
        /// <param name="msgAry"></param>
        void IProcess.Parse(byte[] buff, out List<byte[]> msgAry)
        {
            // A null buff returns an empty list and leaves the held tail untouched.
            msgAry = new List<byte[]>();
            if (buff != null)
            {
                // Bytes held from the last call come first, so a frame split across reads is
                // rebuilt.
                if (recvbuff == null)
                {
                    recvbuff = buff;
                }
                else
                {
                    byte[] temp = new byte[buff.Length + recvbuff.Length];
                    Array.Copy(recvbuff, 0, temp, 0, recvbuff.Length);
                    Array.Copy(buff, 0, temp, recvbuff.Length, buff.Length);
                    recvbuff = temp;
                }
                // Under 6 bytes no frame can be complete, so everything is kept for the next call.
                if (recvbuff.Length < 6)
                    return;
                byte[] databuff = recvbuff;
                recvbuff = null;
                // p is the scan position. pos marks the first byte not yet emitted or logged as
                // lost, so pos..p is the junk skipped so far.
                int p = 0, pos = 0;
                while (p < databuff.Length)
                {//找SOH标志位
                    if (databuff[p] == 0xEA)
                    {
                        // Fewer than 6 bytes remain from this start, so they are kept as the tail.
                        // If junk precedes them, it is logged and the call stops.
                        if (p > databuff.Length - 6)
                        {
                            recvbuff = new byte[databuff.Length - p];
                            Array.Copy(databuff, p, recvbuff, 0, recvbuff.Length);
                            if (p == pos)
                                break;
                            byte[] temp = new byte[p - pos];
                            Array.Copy(databuff, pos, temp, 0, temp.Length);
                            Log.Debug("丢失的数据2：" + Util.ConvertByteArrayToHexString(temp));
                            return;
                        }
                        // Big-endian length of the bytes after the length field, so the whole
                        // frame is temp1 + 3 bytes. For example, 00 05 gives 8 bytes.
                        int temp1 = (databuff[p + 1] << 8) + databuff[p + 2];
                        // A length outside 3..1100 means this 0xEA is not a header, so the scan
                        // moves on one byte without touching pos.
                        if (temp1 > 1100 || temp1 < 3)
                        {
                            p++;
                            continue;
                        }
                        if (temp1 + 3 > databuff.Length - p)//后面的数据不够这个UDP报文那么多
                        {
                            // The partial frame from p onward becomes the tail to be completed on
                            // the next call.
                            recvbuff = new byte[databuff.Length - p];
                            Array.Copy(databuff, p, recvbuff, 0, recvbuff.Length);
                            // A short claimed length or a short tail is simply waited on. A
                            // claimed length over 200 with more than 10 bytes held may be a false
                            // header.
                            if (temp1 <= 200 || recvbuff.Length <= 10)
                            {
                                break;
                            }
                            bool isFind = false;
                            // Looks in the tail for a later 0xEA that starts a complete frame
                            // passing checkData. If one is found it is emitted and the tail is
                            // dropped; otherwise the whole tail is kept.
                            for (int i = 1; i < recvbuff.Length; i++)
                            {
                                if (recvbuff[i] == 0xEA)
                                {
                                    int temp2 = 0;
                                    if (i <= recvbuff.Length - 6)
                                        temp2 = (recvbuff[i + 1] << 8) + recvbuff[i + 2];
                                    if (temp2 + 3 <= recvbuff.Length - i)
                                    {
                                        byte[] tempbuff = new byte[temp2 + 3];
                                        Array.Copy(recvbuff, i, tempbuff, 0, tempbuff.Length);
                                        if (checkData(tempbuff))
                                        {
                                            msgAry.Add(tempbuff);
                                            // i is relative to the tail, which starts at p, so p +
                                            // i + frame length is the absolute position just past
                                            // the found frame.
                                            p = p + i + tempbuff.Length;
                                            pos = p;
                                            byte[] temp4 = new byte[i];
                                            Array.Copy(recvbuff, 0, temp4, 0, temp4.Length);
                                            Log.Debug("丢失的数据5：" + Util.ConvertByteArrayToHexString(temp4));
                                            isFind = true;
                                            recvbuff = null;
                                            break;
                                        }
                                    }
                                }
                            }
                            if (!isFind)
                            {
                                break;
                            }
                        }
                        else
                        {
                            byte[] tempbuff = new byte[temp1 + 3];
                            Array.Copy(databuff, p, tempbuff, 0, tempbuff.Length);
                            // A full frame that passes the length and CRC checks is emitted, and
                            // both markers move past it.
                            if (checkData(tempbuff))
                            {
                                msgAry.Add(tempbuff);
                                p += tempbuff.Length;
                                pos = p;
                            }
                            else
                            {
                                bool isFind = false;
                                // On a failed check, the scan resyncs at the next 0xEA inside the
                                // claimed frame and logs the bytes skipped from pos to it.
                                for (int i = p + 1; i < temp1 + 3 + p; i++)
                                {
                                    if (databuff[i] == 0xEA)
                                    {
                                        isFind = true;
                                        byte[] temp2 = new byte[i - pos];
                                        Array.Copy(databuff, pos, temp2, 0, temp2.Length);
                                        Log.Debug("丢失的数据3：" + Util.ConvertByteArrayToHexString(temp2));
                                        p = i;
                                        pos = i;
                                        break;
                                    }
                                }
                                if (!isFind)
                                {
                                    // With no 0xEA inside the claimed frame, everything from pos
                                    // to the end is logged and the scan jumps past the claimed
                                    // frame.
                                    byte[] temp2 = new byte[databuff.Length - pos];
                                    Array.Copy(databuff, pos, temp2, 0, temp2.Length);
                                    Log.Debug("丢失的数据4：" + Util.ConvertByteArrayToHexString(temp2));
                                    p = pos = temp1 + 3 + p;
                                }
                            }
                        }
                    }
                    else
                    {
                        // Reaching the last byte with no usable start logs everything from pos to
                        // the end, and these bytes are not kept.
                        if (p == databuff.Length - 1)
                        {
                            byte[] temp = new byte[databuff.Length - pos];
                            Array.Copy(databuff, pos, temp, 0, temp.Length);
                            Log.Debug("丢失的数据1：" + Util.ConvertByteArrayToHexString(temp));
                        }
                        p++;
                    }
                }
            }
        }

        /// <summary>
        /// Unparsed tail carried between Parse calls; null when nothing is pending.
        /// </summary>
        private byte[] recvbuff;

        /// <summary>
        /// 判断报文的起始标志、长度和CRC校验和，检验失败后抛弃相应的UDP报文。检验通过后才进行处理（通知到上层）
        /// 此方法在Parse方法中使用，对解码器生成的包含完整报文体的包都进行验证
        /// </summary>
        /// <param name="msg"></param>
        /// <returns></returns>
        private bool checkData(byte[] msg)
        {
            bool result = false;
            // Rejects a frame that does not start with 0xEA, whose length field is not Length - 3,
            // or whose CRC fails. The 5-byte minimum keeps the header reads in range.
            if (msg != null && msg.Length >= 5 && msg[0] == 0xEA && ((msg[1] << 8) + msg[2] == msg.Length - 3) && CRCClass.ValidateCRC(msg))
                result = true;
            return result;
        }
        /// <summary>
        /// 根据协议消息体生成MessageID的方法
        /// </summary>
        /// <param name="rxMsg"></param>
        /// <returns></returns>
        uint IProcess.GetMessageID(byte[] rxMsg)
        {
            return getRxMessageID(rxMsg);
        }
        #endregion

        #region methods
        internal static uint getRxMessageID(byte[] msg)
        {
            uint msgID = 0;
            // The command code is byte 4, and 162 is folded into 161 as in BaseMessage.MessageID.
            // The result is 0 when msg is null or shorter than 5 bytes.
            if (msg != null && msg.Length >= 5)
            {
                msgID = msg[4];
                if (msgID == 162)
                    msgID = 161;
            }
            return msgID;
        }
        internal static byte[] getRxMessageData(byte[] msg)
        {
            // A frame of 6 bytes or fewer, that is one with an empty body, gives null rather than
            // an empty array.
            if (msg == null || msg.Length <= 6)
                return null;
            byte[] rxData = null;
            /*  消息体格式：宏    ：EA - Length(2Bytes) – 标识字 – MessageID – 序列号 – 消息起始位置(可选) – 消息总长度(可选) – 数据体 - CheckSum的总长度 
             * Length总长度不包含EA-Length本身占用的长度 0xEA后减去Length位再减去CheckSum的长度就是数据体的长度*/
            rxData = new byte[msg.Length - 6];
            // Skips the head, the two length bytes, the byte at index 3 and the command code, and
            // drops the checksum. For example, an 8-byte frame yields bytes 5 and 6.
            Array.Copy(msg, 5, rxData, 0, rxData.Length);
            return rxData;
        }
        #endregion
    }
}
