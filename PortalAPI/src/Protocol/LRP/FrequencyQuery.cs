/*
 * CMD 0x79: body empty; reply [region, startIndex, endIndex] (region 1 FCC, 2 ETSI, 3 CN, 4 custom). Body layout assumed.
 */
using PortalAPI.Core;

namespace PortalAPI.Protocol.LRP
{
    /// <summary>
    /// 获取频段/频率
    /// </summary>
    public class FrequencyQuery : BaseMessage
    {
        /// <summary>
        /// 响应状态
        /// </summary>
        public override MsgStatusCode StatusCode
        {
            // Any received frame counts as success because this query's reply carries no result
            // byte to check; only a missing reply (rxData null) gives Timeout.
            get
            {
                if (rxData == null)
                    return MsgStatusCode.Timeout;
                statusCode = MsgStatusCode.Success;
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
                // Decodes rxData again on every read and builds a new ReceivedInfo, so each access
                // returns a separate object; it returns null when getRxMessageData returns null.
                byte[] buff = Decode.getRxMessageData(rxData);
                if (buff == null)
                    return null;
                return new ReceivedInfo(buff);
            }
        }

        /// <summary>
        /// The query sends no body bytes; the reader answers with band, start index and end index.
        /// </summary>
        public FrequencyQuery()
        {
        }

        /// <summary>
        /// 获取频段/频率收到的消息结构
        /// </summary>
        public class ReceivedInfo : PortalAPI.Core.ReceivedInfo
        {
            /// <summary>
            /// 频段：1 FCC，2 ETSI，3 CN，4 自定义
            /// </summary>
            public byte FrequencyBand
            {
                get
                {
                    // Each getter returns 0 when the payload is too short for its offset. A
                    // truncated reply therefore reads as band 0, which none of GetFrequency's
                    // cases match.
                    byte result = 0x00;
                    if (buff.Length >= 1)
                        result = buff[0];
                    return result;
                }
            }

            /// <summary>
            /// 起始频点
            /// </summary>
            public byte StartFreqIndex
            {
                get
                {
                    // Offset 1 holds the start index in the reader's own numbering; GetFrequency
                    // subtracts 7 for FCC and 43 for CN to get the list index.
                    byte result = 0x00;
                    if (buff.Length >= 2)
                        result = buff[1];
                    return result;
                }
            }

            /// <summary>
            /// 结束频点
            /// </summary>
            public byte EndFreqIndex
            {
                get
                {
                    // Offset 2 holds the end index, which uses the same numbering and the same
                    // shift as StartFreqIndex.
                    byte result = 0x00;
                    if (buff.Length >= 3)
                        result = buff[2];
                    return result;
                }
            }

            public ReceivedInfo(byte[] buff) : base(buff) { }
        }
    }
}
