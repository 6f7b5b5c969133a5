/*
 * CMD 0x78: body [region, startIndex, endIndex]; reply [result], 0x10 = success. Body layout assumed.
 */
using PortalAPI.Core;

namespace PortalAPI.Protocol.LRP
{
    /// <summary>
    /// 设置频段/频率
    /// </summary>
    public class FrequencyConfig : BaseMessage
    {
        /// <summary>
        /// 响应状态
        /// </summary>
        public override MsgStatusCode StatusCode
        {
            get
            {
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
                byte[] buff = Decode.getRxMessageData(rxData);
                if (buff == null)
                    return null;
                return new ReceivedInfo(buff);
            }
        }

        /// <summary>
        /// 设置频段/频率
        /// </summary>
        /// <param name="region">频段：1 FCC，2 ETSI，3 CN</param>
        /// <param name="startIndex">起始频点</param>
        /// <param name="endIndex">结束频点</param>
        public FrequencyConfig(byte region, byte startIndex, byte endIndex)
        {
            msgBody = new byte[] { region, startIndex, endIndex };
        }

        /// <summary>
        /// 设置频段/频率收到的消息结构
        /// </summary>
        public class ReceivedInfo : PortalAPI.Core.ReceivedInfo
        {
            /// <summary>
            /// 配置结果，16为成功
            /// </summary>
            public byte ConfigResult
            {
                get
                {
                    byte result = 0x00;
                    if (buff.Length >= 1)
                        result = buff[0];
                    return result;
                }
            }

            public ReceivedInfo(byte[] buff) : base(buff) { }
        }
    }
}
