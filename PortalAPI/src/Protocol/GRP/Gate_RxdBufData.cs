/*
 * Gate_RxdBufData sends a three-byte body and expects no reply, since isReturn is false. Its first
 * byte is 0x00. The next two bytes are copied from offsets 5 and 6 of rxData by the OnExecuting
 * handler. ReceivedInfo parses a buffered tag record in this order: a 2-byte tag count, a 4-byte
 * seconds count, channel, in/out state, a 2-byte EPC length, the EPC, 2 PC bytes, the antenna, 2
 * RSSI bytes and an optional TID block. The constructor reads the EPC length once, and every
 * offset after the EPC moves by that amount.
 */
using System;

namespace PortalAPI.Protocol.GRP
{
    public class Gate_RxdBufData:BaseMessage
    {
        public ReceivedInfo ReceivedMessage
        {
            get
            {
                byte[] data = Decode.getRxMessageData(this.rxData);
                if (data == null)
                {
                    return null;
                }
                else
                {
                    return new ReceivedInfo(data);
                }

            }
        }

        public Gate_RxdBufData()
        {
            // Bytes 1 and 2 stay zero until the OnExecuting handler fills them.
            this.msgBody = new byte[3];
            this.msgBody[0] = 0x00;
            this.isReturn = false;
            this.OnExecuting += new EventHandler(Gate_RxdBufData_OnExecuting);

        }

        void Gate_RxdBufData_OnExecuting(object sender, EventArgs e)
        {
            if (this.rxData != null)
            {
                // The handler copies the two bytes at offsets 5 and 6 of the frame currently in
                // rxData into body offsets 1 and 2. It does nothing while rxData is null, and a
                // frame shorter than 7 bytes makes Array.Copy throw.
                Array.Copy(this.rxData, 5, this.msgBody, 1, 2);
            }
        }
       
        public class ReceivedInfo : Core.ReceivedInfo
        {
            /// <summary>
            /// 用于表示当前查询周期内所查询到的标签总数
            /// </summary>
            public ushort TagNUM
            {
                get
                {
                    ushort result = 0;
                    // Big-endian, so 0x01 0x2C gives 300. A payload under 2 bytes gives 0.
                    if (this.buff.Length > 1)
                        result = (ushort)((this.buff[0]<<8) + this.buff[1]);
                    return result;
                }
            }

           /// <summary>
           /// Set in the constructor from payload offsets 8 and 9. It stays 0 for payloads under 10
           /// bytes.
           /// </summary>
           private int epcLen = 0;
            /// <summary>
            /// 标签被读到的时间
            /// </summary>
            public DateTime Time
            {
                get
                {
                    DateTime result = DateTime.MinValue;
                    if (this.buff.Length >= 6)
                    {
                        byte[] tempBuff = new byte[4];
                        Array.Copy(this.buff, 2, tempBuff, 0, 4);
                        // A big-endian seconds count added to the base date in the code. For
                        // example, 00 00 0E 10 is 3600 and adds one hour. Values of 0x80000000 and
                        // above wrap to a negative int and move the result before that base.
                        int second = ((tempBuff[0] << 24) + (tempBuff[1] << 16) + (tempBuff[2] << 8) + tempBuff[3]);
                        result = new DateTime(1970, 1, 1).AddSeconds(second);

                    }
                    return result;
                }
            }

            /// <summary>
            /// 通道(根据天线数确定)
            /// </summary>
            public byte Chanel
            {
                get
                {
                    byte result = 0;
                    if (this.buff.Length >= 7)
                        result = this.buff[6];
                    return result;

                }
            }

            /// <summary>
            /// 门禁机进出状态
            ///4–进出均无法检测到；
            ///3–进出都可以检测得到；
            ///2–只能外出口检测得到；
            ///1–只能入口检测得到；
            /// </summary>
            public byte InOutState
            {
                get
                {
                    byte result = 0;
                    if (this.buff.Length >= 8)
                        result = this.buff[7];
                    return result;
                }
            }

            public byte[] EPC
            {
                get
                {
                    byte[] result = null;
                    // The EPC starts at offset 10 and is epcLen bytes long. When epcLen is 0 and
                    // the payload has at least 10 bytes, an empty array is returned.
                    if (this.buff.Length >= (10 + epcLen))
                    {
                        result = new byte[epcLen];
                        Array.Copy(this.buff, 10, result, 0, result.Length);
                    }
                    return result;
                }
            }

            public byte[] PC
            {
                get
                {
                    byte[] result = null;
                    // The two PC bytes follow the EPC directly, at 10+epcLen.
                    if (this.buff.Length >= (12 + epcLen))
                    {
                        result = new byte[2];
                        Array.Copy(this.buff, (10+epcLen), result, 0, result.Length);
                    }
                    return result;
                }
            }

            public byte Antenna
            {
                get
                {
                    byte result = 0;
                    // The antenna byte comes right after PC, at 12+epcLen.
                    if (this.buff.Length >= (13+epcLen))
                        result = this.buff[(12+epcLen)];
                    return result;
                }
            }
            /// <summary>
            /// RSSI
            /// </summary>
            public double RSSI
            {
                get
                {
                    double result = 0;
                    if (this.buff.Length >= (15+epcLen))
                    {
                        // The two bytes are put in swapped order. On a little-endian host,
                        // BitConverter.ToInt16 therefore reads offset 13+epcLen as the high byte,
                        // and the tenths are then divided out. For example, FF 9C is -100, which
                        // gives -10.0.
                        byte[] temp = { 0x00, this.buff[(13+epcLen)] };
                        temp[0] = this.buff[(14+epcLen)];
                        Int16 i = BitConverter.ToInt16(temp, 0);
                        result = i / 10.0;
                    }
                    return result;
                }
            }

            /// <summary>
            /// TID
            /// </summary>
            public byte[] TID
            {
                get
                {
                    byte[] result = null;
                    // After RSSI, a 0x00 marker at 15+epcLen must be followed by tag 0x03, a
                    // 2-byte big-endian length and that many bytes. Otherwise null is returned.
                    // With epcLen 12, for example, the marker is at 27, the tag at 28, the length
                    // at 29–30 and the data from 31.
                    if (this.buff.Length >= (19+epcLen))
                    {
                        int index = (15 + epcLen);
                        if (this.buff[index] == 0x00)
                        {
                            index++;
                            if (this.buff[index] == 0x03
                                && this.buff.Length >= index + 3 + (this.buff[index + 1] << 8) + this.buff[index + 2])
                            {
                                result = new byte[(this.buff[index + 1] << 8) + this.buff[index + 2]];
                                index = index + 3;
                                Array.Copy(this.buff, index, result, 0, result.Length);
                            }
                        }
                    }
                    return result;
                }
            }
            public ReceivedInfo(byte[] buff)
                : base(buff)
            {
                if (this.buff.Length >= 10)
                {
                    // EPC length, big-endian. Computed once here so each getter can offset by it.
                    epcLen = (buff[8]<<8) + buff[9];
                }
            }
        }
    }
}
