/*
 * CMD 0x82: body AccessPassword(4, zeros when not given) MemBank(1) WordPtr(1) WordCnt(1) Data.
 * Reply: TagCount(2 BE) DataLen(1) PC(2) EPC CRC(2) Result(1) Ant(1) WriteCount(1), or [error code];
 * Result 0x10 = success. Before sending it selects the antenna and the EPC match, afterwards it
 * cancels the match, as KillTag does. Layouts assumed.
 */
using System;
using PortalAPI.Core;
using PortalAPI.EntityClass;

namespace PortalAPI.Protocol.LRP
{
    /// <summary>
    /// 写标签
    /// </summary>
    public class WriteTag : BaseMessage
    {
        /// <summary>
        /// 写标签参数实体
        /// </summary>
        private WriteTagParameter writeParam;

        /// <summary>
        /// 响应状态
        /// </summary>
        public override MsgStatusCode StatusCode
        {
            get
            {
                // With no reply frame the write reports a timeout without looking at the result
                // byte.
                if (rxData == null)
                    return MsgStatusCode.Timeout;
                if (ReceivedMessage.ConfigResult == 0x10)
                    statusCode = MsgStatusCode.Success;
                else
                    statusCode = MsgStatusCode.Failed;
                return statusCode;
            }
            set { statusCode = value; }
        }

        /// <summary>
        /// 响应数据
        /// </summary>
        public ReceivedInfo ReceivedMessage
        {
            get
            {
                // The payload is decoded again on every read, so StatusCode and callers each get
                // their own ReceivedInfo.
                byte[] buff = Decode.getRxMessageData(rxData);
                if (buff == null)
                    return null;
                return new ReceivedInfo(buff);
            }
        }

        public WriteTag()
        {
        }

        /// <summary>
        /// 写标签
        /// </summary>
        /// <param name="writeParam">写标签参数</param>
        public WriteTag(WriteTagParameter writeParam)
        {
            this.writeParam = writeParam;
            // A null WriteData counts as zero bytes, which leaves a 7-byte body of password, bank,
            // pointer and count.
            int dataLen = (writeParam.WriteData == null) ? 0 : writeParam.WriteData.Length;
            msgBody = new byte[7 + dataLen];
            // Bytes 0-3 hold the password and stay zero when it is null. At most four bytes are
            // copied, so a 2-byte password fills bytes 0-1 and leaves 2-3 zero.
            if (writeParam.AccessPassword != null)
                Array.Copy(writeParam.AccessPassword, 0, msgBody, 0, Math.Min(4, writeParam.AccessPassword.Length));
            msgBody[4] = (byte)writeParam.MemoryBank;
            msgBody[5] = (byte)writeParam.MemoryBankPtr;
            // The count is in 16-bit words and rounds down: 6 data bytes give 3, and 5 give 2.
            msgBody[6] = (byte)(dataLen / 2);
            if (dataLen > 0)
                Array.Copy(writeParam.WriteData, 0, msgBody, 7, dataLen);

            // Only this constructor hooks the events, so selection before the send and match
            // cancelling after it apply only when a parameter is given.
            this.OnExecuting += new EventHandler(WriteTag_OnExecuting);
            this.OnExecuted += new EventHandler(CancelSelect);
        }

        private void WriteTag_OnExecuting(object sender, EventArgs e)
        {
            // The event sender is cast to Reader, so the events must be raised with the reader as
            // sender.
            SelectTag((Reader)sender, writeParam.Antenna, writeParam.SelectTagParameter);
        }

        /// <summary>
        /// 选择天线(位掩码中最高的一位)和EPC匹配; ReadTag带选择块时也用
        /// </summary>
        internal static void SelectTag(Reader reader, uint antennaMask, byte[] selectTagParameter)
        {
            byte Antenna = 0x00;
            // The loop keeps the highest set bit of the low 8 bits of the mask. For example, 0x05
            // selects antenna 2, and a mask with none of those bits set selects antenna 0.
            for (int i = 0; i < 8; i++)
            {
                if ((antennaMask & (1u << i)) != 0)
                    Antenna = (byte)i;
            }
            // The EPC match is configured only when the antenna command's Send returns true.
            if (reader.Send(new WorkAntennaConfig(Antenna)))
            {
                // The first 4 bytes of the select block are skipped and the rest is the EPC to
                // match. A 4-byte block gives an empty EPC, and then no match is set.
                byte[] selectEpc = new byte[selectTagParameter.Length - 4];

                if (selectEpc.Length != 0)
                {
                    Array.Copy(selectTagParameter, 4, selectEpc, 0, selectEpc.Length);
                    // Mode 0 with an EPC sets the match, and CancelSelect clears it with mode 1
                    // and null.
                    EpcMatchConfig matchconfig = new EpcMatchConfig(0, selectEpc);
                    reader.Send(matchconfig);
                }
            }
        }

        /// <summary>
        /// 取消EPC匹配
        /// </summary>
        internal static void CancelSelect(object sender, EventArgs e)
        {
            Reader reader = (Reader)sender;
            // The cancel is sent after execution whether or not SelectTag set a match.
            EpcMatchConfig matchconfig = new EpcMatchConfig(1, null);
            reader.Send(matchconfig);
        }

        /// <summary>
        /// 写标签收到的消息结构
        /// </summary>
        public class ReceivedInfo : PortalAPI.Core.ReceivedInfo
        {
            /// <summary>
            /// 写入结果
            /// 0x10：成功
            /// </summary>
            public byte ConfigResult
            {
                get
                {
                    // The default is 0x10, so a 2- or 3-byte payload counts as success.
                    byte result = 0x10;
                    // A 1-byte payload is the error-code form. Longer replies end with Result, Ant
                    // and WriteCount, so Result is third from the end: in 10 bytes it is buff[7].
                    if (buff.Length == 1)
                        result = buff[0];
                    else if (buff.Length > 3)
                        result = buff[buff.Length - 3];
                    return result;
                }
            }

            public ReceivedInfo(byte[] buff) : base(buff) { }
        }
    }
}
