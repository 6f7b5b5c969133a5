/*
 * Queries the current RF frequency band with an empty body and decodes the reply's first byte into
 * a FrequencyArea. The decoding table mirrors the one MsgFrequencyBandConfig uses for sending, so
 * a band set there reads back unchanged.
 */
using PortalAPI.EntityClass;
using PortalAPI.Protocol.GXP;
namespace PortalAPI.Protocol.GXP
{
    /// <summary>
    /// 射频频段查询消息 [0x68]
    /// </summary>
    public class MsgFrequencyBandQuery : BaseMessage
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public MsgFrequencyBandQuery() { }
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
            /// 频段
            /// </summary>
            public FrequencyArea FrequencyBand
            {
                get
                {
                    // FCC is returned for an empty buffer and for any code not in the table, such
                    // as 5 to 8.
                    FrequencyArea frequencyBand = FrequencyArea.FCC;
                    if (buff.Length >= 1)
                    {
                        // For example, a first byte of 9 gives CUSTOM and 4 gives ETSI. Later
                        // bytes are ignored.
                        switch (buff[0])
                        {
                            case 0: frequencyBand = FrequencyArea.CN1; break;
                            case 1: frequencyBand = FrequencyArea.CN2; break;
                            case 2: frequencyBand = FrequencyArea.CN3; break;
                            case 3: frequencyBand = FrequencyArea.FCC; break;
                            case 4: frequencyBand = FrequencyArea.ETSI; break;
                            case 9: frequencyBand = FrequencyArea.CUSTOM; break;
                        }
                    }
                    return frequencyBand;
                }
            }

        }
    }

}
