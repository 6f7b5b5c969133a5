/*
 * Splits the LRP byte stream into frames A0 | Len | addr | cmd | body | check, Len = body length + 3,
 * so a frame is Len + 2 bytes long. Partial data is kept until the next read; a byte that starts no
 * valid frame is dropped. Cmd 0x89 answers three ways, told apart by Len: 0x0A is the inventory
 * summary (0x89), 0x04 an error (0x8904), any other a tag (0x8900).
 */
using System;
using System.Collections.Generic;
using PortalAPI.Core;

namespace PortalAPI.Protocol.LRP
{
    internal class Decode : IProcess
    {
        private List<byte> buffList = new List<byte>();

        public Decode()
        {
        }

        #region IProcess 成员
        public IMessage ConnectMessage
        {
            get { return new PowerQuery(); }
        }

        public IMessage DisconnectMessage
        {
            get { return new PowerQuery(); }
        }

        void IProcess.Parse(byte[] buff, out List<byte[]> msgAry)
        {
            msgAry = new List<byte[]>();
            if (buff == null)
                return;
            buffList.AddRange(buff);
            while (buffList.Count > 0)
            {
                if (buffList[0] != 0xA0)
                {
                    buffList.RemoveAt(0);
                    continue;
                }
                if (buffList.Count < 2)
                    return;
                int len = buffList[1] + 2;
                if (len < 5)
                {
                    buffList.RemoveAt(0);
                    continue;
                }
                if (buffList.Count < len)
                    return;
                byte[] frame = buffList.GetRange(0, len).ToArray();
                if (frame[len - 1] == getCheckSum(frame, len - 1))
                {
                    msgAry.Add(frame);
                    buffList.RemoveRange(0, len);
                }
                else
                    buffList.RemoveAt(0);
            }
        }

        /// <summary>
        /// 按消息码创建消息类，无对应类（或无无参构造）时返回null
        /// </summary>
        public IMessageNotification ParseMessageNotification(byte[] recvMsg)
        {
            IMessageNotification iMsg = null;
            uint msgID = getRxMessageID(recvMsg);
            if (MessageType.msgType.ContainsKey(msgID))
            {
                Type clsHandle = Type.GetType("PortalAPI.Protocol.LRP." + MessageType.msgType[msgID], false);
                if (clsHandle != null && clsHandle.GetConstructor(Type.EmptyTypes) != null)
                {
                    iMsg = (IMessageNotification)Activator.CreateInstance(clsHandle);
                    iMsg.ReceivedData = recvMsg;
                }
            }
            return iMsg;
        }

        public uint GetMessageID(byte[] msg)
        {
            return getRxMessageID(msg);
        }
        #endregion

        #region methods
        internal static uint getRxMessageID(byte[] msg)
        {
            uint msgID = 0;
            if (msg != null && msg.Length >= 5)
            {
                msgID = msg[3];
                if (msgID == 0x89)
                {
                    if (msg[1] == 0x04)
                        msgID = 0x8904;
                    else if (msg[1] != 0x0A)
                        msgID = 0x8900;
                }
            }
            return msgID;
        }

        /// <summary>
        /// 数据体：cmd之后、校验字节之前的数据
        /// </summary>
        internal static byte[] getRxMessageData(byte[] msg)
        {
            if (msg == null || msg.Length < 5)
                return null;
            byte[] rxData = new byte[msg.Length - 5];
            Array.Copy(msg, 4, rxData, 0, rxData.Length);
            return rxData;
        }

        /// <summary>
        /// 校验字节：前length个字节之和的补码
        /// </summary>
        internal static byte getCheckSum(byte[] buff, int length)
        {
            // assumed: no file states the LRP check; two's complement of the byte sum, as GRP CRCClass.
            uint iSum = 0;
            for (int i = 0; i < length; i++)
                iSum += buff[i];
            return (byte)(~iSum + 1);
        }
        #endregion
    }
}
