/*
 * Builds the GXP write, lock and kill tag requests and decodes their one-byte results. Each body
 * starts with the antenna as a big-endian uint32 and the fixed fields of that operation. Optional
 * blocks follow, each headed by a tag byte: select filter, access password, block-write setting
 * and extended antenna count. Each constructor sizes msgBody up front from the same null checks it
 * later uses to write, so the length sum and the write sequence must change together. The
 * overloads taking exAnts add trailing option blocks, and StatusCode maps result byte 0 to
 * Success.
 */
using System;
using PortalAPI.Core;
using PortalAPI.EntityClass ;

namespace PortalAPI.Protocol.GXP
{ //写标签
    public class MsgWriteTag : BaseMessage
    {

        public MsgWriteTag()//空构造
        {
        }

        /// <summary>无扩展天线口的写构造</summary>
        /// <param name="param"></param>
        public MsgWriteTag(WriteTagParameter param)
        {
            // Nine fixed bytes: antenna (4), memory bank (1), word pointer (2) and data length
            // (2). The EPC bank adds two more, and a select block adds its 0x01 tag, a two-byte
            // length and the filter.
            int msgLen = 9;
            if (param.WriteData != null) msgLen += param.WriteData.Length;
            if (param.MemoryBank == MemoryBank.EPCMemory) msgLen += 2;
            if (param.SelectTagParameter != null) msgLen += 3 + param.SelectTagParameter.Length;
            int pos = 0;
            msgBody = new byte[msgLen];
            msgBody[pos++] = (byte)(((uint)param.Antenna) >> 24);
            msgBody[pos++] = (byte)(((uint)param.Antenna) >> 16);
            msgBody[pos++] = (byte)(((uint)param.Antenna) >> 8);
            msgBody[pos++] = (byte)(((uint)param.Antenna));
            msgBody[pos++] = (byte)param.MemoryBank;
            msgBody[pos++] = (byte)(param.MemoryBankPtr >> 8);
            msgBody[pos++] = (byte)(param.MemoryBankPtr);
            // Positions 7–8 hold the data length, so the data-less path resumes writing from here.
            pos = 7;
            if (param.WriteData != null)
            {
                int fieldLen = param.WriteData.Length;
                if (param.MemoryBank == MemoryBank.EPCMemory)
                { //EPC区从PC以后开始写
                    // For the EPC bank the pointer at bytes 5–6 is rewritten as MemoryBankPtr + 1,
                    // moving past the PC word.
                    pos = 5;
                    int memPtrNc = param.MemoryBankPtr + 1;//PC偏移2字节，注意加号优先级高于移位（位运算）
                    msgBody[pos++] = (byte)(memPtrNc >> 8);//低16位指针
                    msgBody[pos++] = (byte)(memPtrNc);
                    fieldLen += 2;
                    msgBody[pos++] = (byte)(fieldLen >> 8);//写入内容Word数
                    msgBody[pos++] = (byte)(fieldLen);
                    // The reply length counts the data plus two PC bytes. Byte 9 holds the data
                    // word count shifted left by 3, and byte 10 is skipped and stays 0. Example:
                    // 12 data bytes and pointer 1 give pointer 2, length 14, byte 9 0x30 and data
                    // from offset 11, for 23 bytes in total.
                    msgBody[pos++] = (byte)((param.WriteData.Length / 2) << 3);//StoredPC
                    pos++;
                }
                else
                {
                    // For the other banks the length is the raw data byte count, and data follows
                    // directly at offset 9.
                    msgBody[pos++] = (byte)(param.WriteData.Length >> 8);//写入内容Word数
                    msgBody[pos++] = (byte)(param.WriteData.Length);
                }
                Array.Copy(param.WriteData, 0, msgBody, pos, param.WriteData.Length);
                pos += param.WriteData.Length;
            }
            // The select block is tag 0x01, a big-endian 16-bit filter length, then the filter
            // bytes.
            if (param.SelectTagParameter != null)
            {
                msgBody[pos++] = 0x01;
                msgBody[pos++] = (byte)((param.SelectTagParameter.Length >> 8) & 0xff);
                msgBody[pos++] = (byte)(param.SelectTagParameter.Length & 0xff);
                Array.Copy(param.SelectTagParameter, 0, msgBody, pos, param.SelectTagParameter.Length);
                pos += param.SelectTagParameter.Length;
            }
        }//end MsgWriteTag(WriteTagParameter)
        /// <summary>构造带扩展天线口的派发结构</summary>
        /// <param name="param"></param>
        /// <param name="exAnts">扩展口天线数</param>
        public MsgWriteTag(WriteTagParameter param, ushort exAnts)
        {
            // Adds three bytes for the trailing 0x04 extended-antenna block and, below, two for
            // the 0x03 block-write block.
            int msgLen = 9 + 3;
            if (param.WriteData != null) msgLen += param.WriteData.Length;
            if (param.MemoryBank == MemoryBank.EPCMemory) msgLen += 2;
            if (param.SelectTagParameter != null) msgLen += 3 + param.SelectTagParameter.Length;
            // Reserves five bytes for the password block: the 0x02 tag and four password bytes.
            // The copy below uses the array's actual length.
            if (param.AccessPassword != null) msgLen += 5;
            msgLen += 2;//Block Write
            int pos = 0;
            msgBody = new byte[msgLen];
            msgBody[pos++] = (byte)(((uint)param.Antenna) >> 24);  //Antenna->uint      ok
            msgBody[pos++] = (byte)(((uint)param.Antenna) >> 16);  //Antenna->uint      ok
            msgBody[pos++] = (byte)(((uint)param.Antenna) >> 8);  //Antenna->uint      ok
            msgBody[pos++] = (byte)(((uint)param.Antenna));  //Antenna->uint      ok
            msgBody[pos++] = (byte)(param.MemoryBank);//                                OK
            msgBody[pos++] = (byte)(param.MemoryBankPtr >> 8);
            msgBody[pos++] = (byte)(param.MemoryBankPtr);
            // Bytes 5–8 may be overwritten in place below, so pos is set back to the start of the
            // length field.
            pos = 7;
            if (param.WriteData != null)
            {
                int fieldLen = param.WriteData.Length;//写入数据长度Byte
                // The EPC branch writes the shifted pointer and the byte-9 word count by absolute
                // index. It advances pos by two so the data starts at 11 rather than 9, leaving
                // byte 10 at 0.
                if (param.MemoryBank == MemoryBank.EPCMemory)
                {//EPC区从PC以后开始写
                    int memPtrNc = param.MemoryBankPtr + 1;//PC偏移2字节，注意加号优先级高于移位（位运算）
                    msgBody[5] = (byte)(memPtrNc >> 8);//低16位指针
                    msgBody[6] = (byte)(memPtrNc);
                    msgBody[9] = (byte)((param.WriteData.Length / 2) << 3);//StoredPC
                    pos += 2;
                    fieldLen += 2;
                }
                // The length is written at 7–8 on both paths, counting the two PC bytes for EPC.
                msgBody[7] = (byte)(fieldLen >> 8);pos++;//写入内容Word数
                msgBody[8] = (byte)(fieldLen);pos++;
                Array.Copy(param.WriteData, 0, msgBody, pos, param.WriteData.Length);
                pos += param.WriteData.Length;
            }
            if (param.SelectTagParameter != null)
            {
                msgBody[pos] = 0x01; pos++;
                msgBody[pos] = (byte)((param.SelectTagParameter.Length >> 8) & 0xff); pos++;
                msgBody[pos] = (byte)(param.SelectTagParameter.Length & 0xff); pos++;
                Array.Copy(param.SelectTagParameter, 0, msgBody, pos, param.SelectTagParameter.Length);
                pos += param.SelectTagParameter.Length;
            }
            if (param.AccessPassword != null)
            {
                msgBody[pos] = 0x02; pos++;
                Array.Copy(param.AccessPassword, 0, msgBody, pos, param.AccessPassword.Length);
                pos += param.AccessPassword.Length;
            }
            // The block-write option is always emitted, even without write data, as tag 0x03 and
            // one parameter byte.
            msgBody[pos] = 0x03; pos++;            //数据派发写标签
            msgBody[pos] = (param.BlockWriteParameter); pos++;          //短写时，不可以写保留区
            // The last block is tag 0x04 and the extended-antenna count as a big-endian ushort;
            // the final byte is written without advancing pos.
            msgBody[pos++] = 0x04;
            msgBody[pos++] = (byte)((exAnts>>8)&0xFF);
            msgBody[pos] = (byte)(exAnts & 0xFF);
        }//end MsgWriteTag(WriteTagParameter)

        public override MsgStatusCode StatusCode
        {
            get
            {
                if (rxData == null) return MsgStatusCode.Timeout;
                if (ReceivedMessage.WriteResult == 0) statusCode = MsgStatusCode.Success;
                else statusCode = MsgStatusCode.Failed;
                return statusCode;
            }
            set { statusCode = value; }
        }

        public ReceivedInfo ReceivedMessage
        {
            get
            {
                if (msgBody == null) return null;
                return new ReceivedInfo(msgBody);
            }
        }

        public class ReceivedInfo : PortalAPI.Core.ReceivedInfo
        {
            public ReceivedInfo(byte[] buff)
                : base(buff) { }
            public byte WriteResult
            {
                get
                {
                    byte result = 0;
                    if (buff.Length >= 1) result = buff[0];
                    return result;
                }
            }
            
            public ushort WriteFailedAddress
            {
                get
                {//OK
                    ushort adr = 0;
                    // The failed address is read only when byte 1 equals 1 and four bytes exist;
                    // it is big-endian from bytes 2–3, otherwise 0.
                    if ((buff.Length >= 4) && (buff[1] == 1)) adr = (ushort)((buff[2] << 8) + buff[3]);
                    return adr;
                }
            }
        }
    }

    public class MsgLockTag : BaseMessage
    {
        public MsgLockTag() { }

        public MsgLockTag(LockTagParameter param)
        {//msgBody = {Ant(4), Mem(1),lockType(1),[Option(1),Option_class], [Option(1),Option_class](ACCESSPASSWORD，1byte Option+ 4byte password)}
            // Six fixed bytes (antenna 4, lock memory 1, lock type 1) plus the optional select and
            // password blocks, in that order.
            int msgLen = 6;
            if (param.SelectTagParameter != null) msgLen += 3 + param.SelectTagParameter.Length;
            if (param.AccessPassword != null) msgLen += 5;
            int pos = 0;
            msgBody = new byte[msgLen];
            msgBody[0] = (byte)((uint)param.Antenna >> 24);
            msgBody[1] = (byte)((uint)param.Antenna >> 16);
            msgBody[2] = (byte)((uint)param.Antenna >> 8);
            msgBody[3] = (byte)((uint)param.Antenna);
            msgBody[4] = (byte)param.LockMemory;
            msgBody[5] = (byte)param.LockType;
            // Option blocks start right after the lock type, so a request with neither option is
            // exactly six bytes.
            pos = 6;

            if (param.SelectTagParameter != null)
            {
                msgBody[pos] = 0x01; pos++;
                msgBody[pos] = (byte)((param.SelectTagParameter.Length >> 8) & 0xff); pos++;
                msgBody[pos] = (byte)(param.SelectTagParameter.Length & 0xff); pos++;
                Array.Copy(param.SelectTagParameter, 0, msgBody, pos, param.SelectTagParameter.Length);
                pos += param.SelectTagParameter.Length;
            }

            if (param.AccessPassword != null)
            {
                msgBody[pos] = 0x02; pos++;
                Array.Copy(param.AccessPassword, 0, msgBody, pos, param.AccessPassword.Length);
                pos += param.AccessPassword.Length;
            }
        }
        public MsgLockTag(LockTagParameter param, ushort exAnts)
        {//msgBody = {Ant(4), Mem(1),lockType(1),[Option(1),Option_class], [Option(1),Option_class](ACCESSPASSWORD，1byte Option+ 4byte password)，Option(0x03)，ExAnts}
            // The three extra bytes are the trailing 0x03 tag and the big-endian extended-antenna
            // count.
            int msgLen = 6 + 3;
            if (param.SelectTagParameter != null) msgLen += 3 + param.SelectTagParameter.Length;
            if (param.AccessPassword != null) msgLen += 5;
            int pos = 0;
            msgBody = new byte[msgLen];
            msgBody[0] = (byte)((uint)param.Antenna >> 24);
            msgBody[1] = (byte)((uint)param.Antenna >> 16);
            msgBody[2] = (byte)((uint)param.Antenna >> 8);
            msgBody[3] = (byte)((uint)param.Antenna);
            msgBody[4] = (byte)param.LockMemory;
            msgBody[5] = (byte)param.LockType;
            pos = 6;

            if (param.SelectTagParameter != null)
            {
                msgBody[pos] = 0x01; pos++;
                msgBody[pos] = (byte)((param.SelectTagParameter.Length >> 8) & 0xff); pos++;
                msgBody[pos] = (byte)(param.SelectTagParameter.Length & 0xff); pos++;
                Array.Copy(param.SelectTagParameter, 0, msgBody, pos, param.SelectTagParameter.Length);
                pos += param.SelectTagParameter.Length;
            }

            if (param.AccessPassword != null)
            {
                msgBody[pos] = 0x02; pos++;
                Array.Copy(param.AccessPassword, 0, msgBody, pos, param.AccessPassword.Length);
                pos += param.AccessPassword.Length;
            }
            // In the lock body 0x03 marks the extended-antenna block, whereas the write body uses
            // 0x04 for it.
            msgBody[pos++] = 0x03;
            msgBody[pos++] = (byte)((exAnts >> 8) & 0xFF);
            msgBody[pos] = (byte)(exAnts & 0xFF);
        }

        public override MsgStatusCode StatusCode
        {
            get
            {
                if (rxData == null) return MsgStatusCode.Timeout;
                if (ReceivedMessage.WriteResult == 0) statusCode = MsgStatusCode.Success;
                else statusCode = MsgStatusCode.Failed;
                return statusCode;
            }
            set { statusCode = value; }
        }

        /// <summary>
        /// Decodes with MsgWriteTag.ReceivedInfo, so StatusCode reads WriteResult from byte 0; the
        /// nested LockResult type below is not used by this property.
        /// </summary>
        public MsgWriteTag.ReceivedInfo ReceivedMessage
        {
            get
            {
                if (msgBody == null) return null;
                return new MsgWriteTag.ReceivedInfo(msgBody);
            }
        }

        public class ReceivedInfo : PortalAPI.Core.ReceivedInfo
        {
            public ReceivedInfo(byte[] buff)
                : base(buff) { }
            public byte LockResult
            {
                get
                {
                    byte result = 0;
                    if (buff.Length >= 1) result = buff[0];
                    return result;
                }
            }
        }
    } //end LockTag

    public class MsgKillTag : BaseMessage
    {
        public MsgKillTag() { }
        public MsgKillTag(KillTagParameter param)
        {
            // Eight fixed bytes: antenna (4) and kill password (4) at offsets 4–7.
            int msgLen = 4+4;
            if (param.SelectTagParameter != null) msgLen += 3 + param.SelectTagParameter.Length;
            int pos = 0;
            msgBody = new byte[msgLen];
            msgBody[0] = (byte)(((uint)param.Antenna) >> 24);
            msgBody[1] = (byte)(((uint)param.Antenna) >> 16);
            msgBody[2] = (byte)(((uint)param.Antenna) >> 8);
            msgBody[3] = (byte)(((uint)param.Antenna));
            // KillPassword must be non-null and at most four bytes long, or the copy throws.
            Array.Copy(param.KillPassword, 0, msgBody, 4, param.KillPassword.Length);
            pos = 8;
            if (param.SelectTagParameter != null)
            {
                msgBody[pos] = 0x01; pos++;
                msgBody[pos] = (byte)((param.SelectTagParameter.Length >> 8) & 0xff); pos++;
                msgBody[pos] = (byte)(param.SelectTagParameter.Length & 0xff); pos++;
                Array.Copy(param.SelectTagParameter, 0, msgBody, pos, param.SelectTagParameter.Length);
                pos += param.SelectTagParameter.Length;
            }
        }
        public MsgKillTag(KillTagParameter param, ushort exAnts)
        {
            // Three extra bytes hold the 0x02 tag and the big-endian extended-antenna count after
            // any select block.
            int msgLen = 4 + 4 + 3;
            if (param.SelectTagParameter != null) msgLen += 3 + param.SelectTagParameter.Length;
            int pos = 0;
            msgBody = new byte[msgLen];
            msgBody[0] = (byte)(((uint)param.Antenna) >> 24);
            msgBody[1] = (byte)(((uint)param.Antenna) >> 16);
            msgBody[2] = (byte)(((uint)param.Antenna) >> 8);
            msgBody[3] = (byte)(((uint)param.Antenna));
            Array.Copy(param.KillPassword, 0, msgBody, 4, param.KillPassword.Length);
            pos = 8;
            if (param.SelectTagParameter != null)
            {
                msgBody[pos] = 0x01; pos++;
                msgBody[pos] = (byte)((param.SelectTagParameter.Length >> 8) & 0xff); pos++;
                msgBody[pos] = (byte)(param.SelectTagParameter.Length & 0xff); pos++;
                Array.Copy(param.SelectTagParameter, 0, msgBody, pos, param.SelectTagParameter.Length);
                pos += param.SelectTagParameter.Length;
            }
            // The kill body uses 0x02 for the extended-antenna block, since it has no separate
            // password option.
            msgBody[pos++] = 0x02;
            msgBody[pos++] = (byte)((exAnts >> 8) & 0xFF);
            msgBody[pos] = (byte)(exAnts & 0xFF);
        }

        public override MsgStatusCode StatusCode
        {
            get
            {
                if (rxData == null) return MsgStatusCode.Timeout;
                // A KillResult of 0, including the default for an empty reply, counts as Success.
                if (ReceivedMessage.KillResult == 0) statusCode = MsgStatusCode.Success;
                else statusCode = MsgStatusCode.Failed;
                return statusCode;
            }
            set { statusCode = value; }
        }

        public MsgKillTag.ReceivedInfo ReceivedMessage
        {
            get
            {
                if (msgBody == null) return null;
                return new MsgKillTag.ReceivedInfo(msgBody);
            }
        }

        public class ReceivedInfo : PortalAPI.Core.ReceivedInfo
        {
            public ReceivedInfo(byte[] buff)
                : base(buff) { }
            public byte KillResult
            {
                get
                {
                    byte result = 0;
                    if (buff.Length >= 1) result = buff[0];
                    return result;
                }
            }
        }

    } //end KillTag
}
