/*
 * Tag frame of CMD 0x89 (any Len but 0x0A and 0x04), ID 0x8900. Data: FreqAnt(1) PC(2) EPC RSSI(1);
 * antenna = FreqAnt & 0x03, plus 4 when RSSI & 0x80 (8-port reader); RSSI & 0x7F goes through
 * RSSIDictionary (0 outside its range). Data layout assumed.
 */
using System;
using PortalAPI.Core;

namespace PortalAPI.Protocol.LRP
{
    /// <summary>
    /// 实时盘存上传的标签数据
    /// </summary>
    public class RxdRealTimeInventory : BaseMessageNotification
    {
        /// <summary>
        /// 响应数据
        /// </summary>
        public ReceivedInfo ReceivedMessage
        {
            get
            {
                byte[] buff = Decode.getRxMessageData(rxData);
                if (buff == null)
                    return null;
                return new ReceivedInfo(buff);
            }
        }

        public RxdRealTimeInventory()
        {
        }

        /// <summary>
        /// 标签数据的消息结构
        /// </summary>
        public class ReceivedInfo : PortalAPI.Core.ReceivedInfo
        {
            /// <summary>
            /// 天线号，从0开始
            /// </summary>
            public byte Antenna
            {
                get
                {
                    byte result = 0x00;
                    if (buff.Length >= 1)
                        result = (byte)(buff[0] & 0x03);
                    if (buff.Length >= 4 && (buff[buff.Length - 1] & 0x80) != 0)
                        result += 4;
                    return result;
                }
            }

            /// <summary>
            /// 标签EPC
            /// </summary>
            public byte[] EPC
            {
                get
                {
                    byte[] result = new byte[0];
                    if (buff.Length >= 4)
                    {
                        result = new byte[buff.Length - 4];
                        Array.Copy(buff, 3, result, 0, result.Length);
                    }
                    return result;
                }
            }

            /// <summary>
            /// RSSI，单位dBm
            /// </summary>
            public double RSSI
            {
                get
                {
                    int result = 0;
                    if (buff.Length >= 4)
                        RSSIDictionary.List.TryGetValue((byte)(buff[buff.Length - 1] & 0x7F), out result);
                    return result;
                }
            }

            public ReceivedInfo(byte[] buff) : base(buff) { }
        }
    }
}
