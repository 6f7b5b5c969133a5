/*
 * Builds the one-byte request that selects the RF frequency band, and turns the reply's result
 * byte into a status. The constructor maps a FrequencyArea to its wire code. StatusCode then reads
 * ConfigResult through ReceivedMessage, giving Timeout while rxData is null, Success for 0x00 and
 * Failed otherwise.
 */
using PortalAPI.EntityClass;
using PortalAPI.Protocol.GXP;
namespace PortalAPI.Protocol.GXP
{
    /// <summary>
    /// 射频频段配置消息 [0x67]
    /// </summary>
    public class MsgFrequencyBandConfig : BaseMessage
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="frequencyBand">频段</param>
        public MsgFrequencyBandConfig(FrequencyArea frequencyBand)
        {
            msgBody = new byte[1];
            // Codes 0 to 4 cover CN1, CN2, CN3, FCC and ETSI in that order, and CUSTOM jumps to 9,
            // leaving 5 to 8 unused here. Any unlisted value falls to 3, the FCC code.
            switch (frequencyBand)
            {
                case FrequencyArea.CN1: msgBody[0] = 0; break;
                case FrequencyArea.CN2: msgBody[0] = 1; break;
                case FrequencyArea.CN3: msgBody[0] = 2; break;
                case FrequencyArea.FCC: msgBody[0] = 3; break;
                case FrequencyArea.ETSI: msgBody[0] = 4; break;
                case FrequencyArea.CUSTOM: msgBody[0] = 9; break;
                default: msgBody[0] = 3; break;
            }
        }
        /// <summary>
        /// 应答内容的状态码
        /// </summary>
        public override MsgStatusCode StatusCode
        {
            get
            {
                // With no reply yet, the stored statusCode is left untouched.
                if (rxData == null)
                    return MsgStatusCode.Timeout;

                // This is recomputed on every read, so it replaces whatever the setter stored.
                if (ReceivedMessage.ConfigResult == 0x00)
                    statusCode = MsgStatusCode.Success;
                else
                    statusCode = MsgStatusCode.Failed;

                return statusCode;
            }
            set { statusCode = value; }
        }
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
            /// 配置结果
            /// </summary>
            public byte ConfigResult
            {
                get
                {
                    byte ConfigResult = 0x00;
                    // An empty reply body yields 0x00, which StatusCode treats as success.
                    if (buff.Length >= 1)
                        ConfigResult = buff[0];

                    return ConfigResult;
                }
            }
        }
    }
}
