/*
 * Builds the CRP write-tag request body and decodes the reader's write result. The body starts
 * with antenna, memory bank and a big-endian word pointer, followed by a big-endian data length
 * and the data. Optional select (0x01) and access password (0x02) blocks come next, and a closing
 * 0x03 tag always carries the block-write byte. For the EPC bank the constructor rewrites the
 * pointer and inserts two extra bytes ahead of the data. ReceivedInfo exposes the result byte and,
 * when flagged, the failing address.
 */
using System;
using PortalAPI.Core;
using PortalAPI.EntityClass;

namespace PortalAPI.Protocol.CRP
{
    public class MsgWriteTag : BaseMessage
    {
        public override MsgStatusCode StatusCode
        {
            get
            {
                if (rxData == null)
                    return MsgStatusCode.Timeout;
                else
                {
                    if (ReceivedMessage.WriteResult == 0)
                        statusCode = MsgStatusCode.Success;
                    else
                        statusCode = MsgStatusCode.Failed;
                    return statusCode;
                }
            }
            set { statusCode = value; }
        }
        public MsgWriteTag.ReceivedInfo ReceivedMessage
        {
            get
            {
                if (msgBody == null)
                    return null;
                else
                    return new MsgWriteTag.ReceivedInfo(msgBody);
            }
        }
        public MsgWriteTag() { }

        public MsgWriteTag(WriteTagParameter param)
        {
            // Length counts 6 header bytes, the data, 2 extra for EPC, 3 + n for select, 5 for a
            // 4-byte password and 2 for the trailing block-write tag. For an EPC write of 12 bytes
            // with nothing optional: 6 + 12 + 2 + 2 = 22.
            int len = 6;
            if (param.WriteData != null)
                len += param.WriteData.Length;
            if (param.MemoryBank == MemoryBank.EPCMemory)
                len += 2;
            if (param.SelectTagParameter != null)
                len += 3 + param.SelectTagParameter.Length;
            if (param.AccessPassword != null)
                len += 5;
            len += 2;

            msgBody = new byte[len];
            msgBody[0] = (byte)param.Antenna;
            msgBody[1] = (byte)param.MemoryBank;
            // The pointer is stored big-endian in bytes 2 and 3; the EPC branch below overwrites
            // them.
            msgBody[2] = (byte)(param.MemoryBankPtr >> 8);
            msgBody[3] = (byte)(param.MemoryBankPtr & 0xff);

            // gments is the running write position and starts just after the pointer bytes.
            int gments = 4;
            if (param.WriteData != null)
            {
                int ssss = param.WriteData.Length;
                if (param.MemoryBank == MemoryBank.EPCMemory)
                {
                    // For the EPC bank the pointer written is one more than requested; for example
                    // MemoryBankPtr 2 is sent as 0x00 0x03.
                    int ccc = param.MemoryBankPtr + 1;
                    msgBody[2] = (byte)(ccc >> 8);
                    msgBody[3] = (byte)(ccc & 0xff);
                    // Byte 6 holds the data length in 16-bit words shifted left by 3, and byte 7
                    // stays zero. For 12 bytes of data that is 6 words, 6 << 3 = 0x30. The length
                    // field then counts these 2 bytes too, so 12 bytes of data are sent as length
                    // 14.
                    msgBody[6] = (byte)(param.WriteData.Length / 2 << 3);
                    gments += 2;
                    ssss += 2;
                }
                // The length is big-endian; 14 becomes 0x00 0x0E. The data itself starts at offset
                // 8 for EPC writes and at offset 6 otherwise.
                msgBody[4] = (byte)(ssss >> 8);
                gments++;
                msgBody[5] = (byte)(ssss & 0xff);
                gments++;
                Array.Copy(param.WriteData, 0, msgBody, gments, param.WriteData.Length);
                gments += param.WriteData.Length;
            }
            // The optional blocks keep a fixed order, select then password, and each is prefixed
            // by its tag byte.
            if (param.SelectTagParameter != null)
            {
                msgBody[gments] = 0x01;
                gments++;
                msgBody[gments] = (byte)((param.SelectTagParameter.Length >> 8) & 0xff);
                gments++;
                msgBody[gments] = (byte)(param.SelectTagParameter.Length & 0xff);
                gments++;
                Array.Copy(param.SelectTagParameter, 0, msgBody, gments, param.SelectTagParameter.Length);
                gments += param.SelectTagParameter.Length;
            }
            if (param.AccessPassword != null)
            {
                msgBody[gments] = 0x02;
                gments++;
                Array.Copy(param.AccessPassword, 0, msgBody, gments, param.AccessPassword.Length);
                gments += param.AccessPassword.Length;
            }

            // The block-write tag and value are always appended last. In the 22-byte EPC example
            // they land at offsets 20 and 21.
            msgBody[gments] = 0x03;
            gments++;
            msgBody[gments] = param.BlockWriteParameter;
            gments++;
        }

        public class ReceivedInfo : PortalAPI.Core.ReceivedInfo
        {
            public byte WriteResult
            {
                get
                {
                    byte result = 0;
                    // An empty reply gives 0, the value StatusCode treats as success.
                    if (buff.Length < 1)
                        return result;
                    result = buff[0];
                    return result;
                }
            }
            public UInt16 WriteFailedAddress
            {
                get
                {
                    UInt16 result = 0;
                    // The failing address is read only from replies of at least 4 bytes whose
                    // second byte is 0x01. It is taken big-endian from bytes 2 and 3, so {0x05,
                    // 0x01, 0x00, 0x10} gives 16; otherwise the result is 0.
                    if (buff.Length < 4)
                        return result;
                    if (buff[1] == 0x01)
                    {
                        result = (UInt16)((buff[2] << 8) + buff[3]);
                    }
                    return result;
                }
            }
            public ReceivedInfo(byte[] buff) : base(buff) { }
        }
    }
}
