/*
 * Queries the RFID module's capabilities with an empty body and decodes the reply by fixed
 * offsets. Bytes 0 to 2 hold the minimum power, maximum power and antenna count. A big-endian
 * frequency count at bytes 3 and 4 is followed by that many frequency bytes, then a big-endian
 * protocol count and the protocol identifiers. Every property reparses the buffer on each read,
 * and the protocol list locates its fields from the frequency count.
 */
using System;
using PortalAPI.EntityClass;
using PortalAPI.Protocol.GXP;
namespace PortalAPI.Protocol.GXP
{
    /// <summary>
    /// RFID模块技术参数查询消息 [0x66]
    /// </summary>
    public class MsgRfidCapabilityQuery : BaseMessage
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public MsgRfidCapabilityQuery() { }

        /// <summary>
        /// 是否为应答消息
        /// </summary>
        public ReceivedInfo ReceivedMessage
        {
            get
            {
                if (msgBody == null)
                    return null;

                return new ReceivedInfo(msgBody);
            }
        }
        /// <summary>
        /// 收到的消息内容
        /// </summary>
        public class ReceivedInfo : PortalAPI.Core.ReceivedInfo
        {
            /// <summary>
            /// 构造函数
            /// <param name="buff">开始读取数据的Buff</param>
            /// </summary>
            public ReceivedInfo(byte[] buff) : base(buff) { }
            /// <summary>
            /// 射频功率参数的最小值
            /// </summary>
            public byte MinPower
            {
                get
                {
                    byte MinPower = 0x00;
                    // Each single-byte field returns 0x00 when the buffer is too short to hold it.
                    if (buff.Length >= 1)
                        MinPower = buff[0];

                    return MinPower;
                }
            }
            /// <summary>
            /// 射频功率参数的最大值
            /// </summary>
            public byte MaxPower
            {
                get
                {
                    byte MaxPower = 0x00;
                    if (buff.Length >= 2)
                        MaxPower = buff[1];

                    return MaxPower;
                }
            }
            /// <summary>
            /// RFID读写器天线的个数
            /// </summary>
            public byte AntennaCount 
            {
                get
                {
                    byte AntennaCount = 0x00;
                    if (buff.Length >= 3)
                        AntennaCount = buff[2];

                    return AntennaCount;
                }
            }
            /// <summary>
            /// RFID读写器支持的所有频率参数值列表
            /// </summary>
            public byte[] FreqList
            {
                get
                {
                    byte[] freqList = null;
                    if (buff.Length >= 5)
                    {
                        // The count is big-endian. For example, bytes 3 and 4 of 0x00 0x10 give 16
                        // entries, read from index 5.
                        int freqCount = (buff[3] << 8) + buff[4];
                        freqList = new byte[freqCount];
                        // If the buffer is shorter than the declared count, the array comes back
                        // zero-filled at the declared length. With fewer than five bytes the
                        // result is null.
                        if (buff.Length >= freqCount + 5)
                            Array.Copy(buff, 5, freqList, 0, freqCount);
                    }
                    return freqList;
                }
            }
            /// <summary>
            /// RFID读写器支持的有效ID标签空中通讯协议标识符
            /// </summary>
            public byte[] RfidProtocolList
            {
                get
                {
                    byte[] protoList = null;
                    if (buff.Length >= 5)
                    {
                        // The protocol section starts right after the frequency list, so its
                        // position depends on the frequency count.
                        int freqCount = (buff[3] << 8) + buff[4];
                        protoList = new byte[freqCount];
                        // If the buffer ends before the protocol count, the result is a
                        // zero-filled array sized by the frequency count.
                        if (buff.Length >= freqCount + 7)
                        {
                            // For example, with freqCount 16 the protocol count sits at bytes 21
                            // and 22, and the identifiers start at byte 23.
                            int protoCount = (buff[freqCount + 5] << 8) + buff[freqCount + 6];
                            protoList = new byte[protoCount];
                            // A buffer too short for the declared protocols yields a zero-filled
                            // array of protoCount length.
                            if (buff.Length >= protoCount + freqCount + 7)
                                Array.Copy(buff, freqCount + 7, protoList, 0, protoCount);
                        }
                    }
                    return protoList;
                }
            }
        }
    }
}
