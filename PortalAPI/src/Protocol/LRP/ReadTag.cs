/*
 * CMD 0x81: body MemBank(1) WordPtr(1) WordCnt(1) [AccessPassword(4) when given]. One reply frame per
 * tag read: TagCount(2 BE) DataLen(1) PC(2) EPC CRC(2) ReadData ReadLen(1) Ant(1, 0-based) ReadCount(1),
 * DataLen = PC + EPC + CRC + ReadData; a failure answers [error code]. ReadData becomes TagData.TID for
 * the TID bank, TagData.UserData otherwise; TagData.Antenna = Ant + 1. With a select block it selects
 * the antenna and the EPC match before sending and cancels the match afterwards, as WriteTag does.
 * Layouts assumed.
 */
using System;
using PortalAPI.Core;
using PortalAPI.EntityClass;

namespace PortalAPI.Protocol.LRP
{
    /// <summary>
    /// 读标签
    /// </summary>
    public class ReadTag : BaseMessage
    {
        /// <summary>
        /// 读标签参数实体
        /// </summary>
        internal ReadTagParameter readParam;

        private byte[] receivedFrame;
        private ReceivedInfo receivedInfo;

        /// <summary>
        /// 响应状态
        /// </summary>
        public override MsgStatusCode StatusCode
        {
            get
            {
                if (rxData == null)
                    return MsgStatusCode.Timeout;
                if (ReceivedMessage.TagCount > 0)
                    statusCode = MsgStatusCode.Success;
                else
                    statusCode = MsgStatusCode.Failed;
                return statusCode;
            }
            set { statusCode = value; }
        }

        /// <summary>
        /// 响应数据，同一报文返回同一对象（Reader将后续标签数据设置到其中）
        /// </summary>
        public ReceivedInfo ReceivedMessage
        {
            get
            {
                if (rxData != receivedFrame)
                {
                    receivedFrame = rxData;
                    byte[] buff = Decode.getRxMessageData(rxData);
                    receivedInfo = (buff == null) ? null : new ReceivedInfo(buff, this);
                }
                return receivedInfo;
            }
        }

        public ReadTag()
        {
        }

        /// <summary>
        /// 读标签
        /// </summary>
        /// <param name="readParam">读标签参数</param>
        public ReadTag(ReadTagParameter readParam)
        {
            this.readParam = readParam;
            int buffLen = 3;
            if (readParam.AccessPassword != null)
                buffLen += readParam.AccessPassword.Length;
            msgBody = new byte[buffLen];
            msgBody[0] = (byte)readParam.MemoryBank;
            msgBody[1] = (byte)readParam.MemoryBankPtr;
            msgBody[2] = readParam.MemoryBankLen;
            if (readParam.AccessPassword != null)
                Array.Copy(readParam.AccessPassword, 0, msgBody, 3, readParam.AccessPassword.Length);
            if (readParam.SelectTagParameter != null)
            {
                this.OnExecuting += (sender, e) => WriteTag.SelectTag((Reader)sender, readParam.Antenna, readParam.SelectTagParameter);
                this.OnExecuted += new EventHandler(WriteTag.CancelSelect);
            }
        }

        /// <summary>
        /// 读标签收到的消息结构
        /// </summary>
        public class ReceivedInfo : PortalAPI.Core.ReceivedInfo
        {
            private ReadTag msg;
            private RxdTagData tagData;

            /// <summary>
            /// 本次读到的标签数
            /// </summary>
            public int TagCount
            {
                get
                {
                    int result = 0;
                    if (buff.Length >= 2)
                        result = (buff[0] << 8) | buff[1];
                    return result;
                }
            }

            /// <summary>
            /// 标签数据
            /// </summary>
            public RxdTagData TagData
            {
                get
                {
                    if (tagData == null && buff.Length >= 10)
                    {
                        int dataLen = buff[2];
                        int readLen = buff[buff.Length - 3];
                        tagData = new RxdTagData();
                        tagData.EPC = new byte[dataLen - 4 - readLen];
                        Array.Copy(buff, 5, tagData.EPC, 0, tagData.EPC.Length);
                        byte[] readData = new byte[readLen];
                        Array.Copy(buff, 3 + dataLen - readLen, readData, 0, readLen);
                        if (msg.readParam != null && msg.readParam.MemoryBank == MemoryBank.TIDMemory)
                            tagData.TID = readData;
                        else
                            tagData.UserData = readData;
                        tagData.Antenna = (byte)(buff[buff.Length - 2] + 1);
                    }
                    return tagData;
                }
            }

            /// <summary>
            /// 设置标签数据
            /// </summary>
            public void SetTagData(RxdTagData tagData)
            {
                this.tagData = tagData;
            }

            public ReceivedInfo(byte[] buff, ReadTag msg) : base(buff)
            {
                this.msg = msg;
            }
        }
    }
}
