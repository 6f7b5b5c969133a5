/*
 * CMD 0x61: body [port, level]; reply [result], 0x10 = success. Body layout assumed.
 */
using PortalAPI.Core;

namespace PortalAPI.Protocol.LRP
{
    /// <summary>
    /// 设置GPO电平
    /// </summary>
    public class GpoConfig : BaseMessage
    {
        /// <summary>
        /// 响应状态
        /// </summary>
        public override MsgStatusCode StatusCode
        {
            get
            {
                // With no reply the result is Timeout. Otherwise only a first payload byte of 0x10
                // gives Success; any other value, including the 0 that ConfigResult returns for an
                // empty payload, gives Failed.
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
                // Decodes a new ReceivedInfo from rxData on every read; it returns null when
                // getRxMessageData yields null.
                byte[] buff = Decode.getRxMessageData(rxData);
                if (buff == null)
                    return null;
                return new ReceivedInfo(buff);
            }
        }

        /// <summary>
        /// 设置GPO电平
        /// </summary>
        /// <param name="port">GPO号</param>
        /// <param name="level">电平</param>
        public GpoConfig(byte port, byte level)
        {
            // Port comes first, then level. Reader.SetGpoLevel sends one of these messages for
            // each dictionary entry, so each message sets a single output.
            msgBody = new byte[] { port, level };
        }

        /// <summary>
        /// 设置GPO电平收到的消息结构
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
                    // Returns 0 for an empty payload, so a reply without bytes is reported as
                    // Failed rather than Success.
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
