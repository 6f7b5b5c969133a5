/*
 * Builds the request that switches the RF frequency between automatic hopping and a
 * caller-supplied list, and reads the reply's result byte as a status. The constructor lays out
 * the body from a FrequencyParameter. StatusCode then follows the same Timeout, Success and Failed
 * rule as the other configuration messages in this namespace.
 */
using System;
using PortalAPI.EntityClass;
using PortalAPI.Protocol.GXP;
namespace PortalAPI.Protocol.GXP
{
    /// <summary>
    /// 射频跳频/固定频段参数配置消息 [0x69]
    /// </summary>
    public class MsgFrequencyConfig : BaseMessage
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        ///<param name="freqParam">射频频率参数</param>
        public MsgFrequencyConfig(FrequencyParameter freqParam)
        {
            // Automatic mode sends a single byte of 1 and ignores FrequencyList.
            if (freqParam.IsAutoSet)
            {
                msgBody = new byte[1];
                msgBody[0] = 1;
            }
            else
            {
                int bodyLen = 1;//注：读写器V1.3只测试了自动读写，因此指定频率时的代码未经过测试
                // The list section costs three bytes beyond its entries: a marker byte, then a
                // two-byte length. With a null list the body is just the mode byte 0.
                if (freqParam.FrequencyList != null)
                    bodyLen += (freqParam.FrequencyList.Length + 3);

                msgBody = new byte[bodyLen];
                msgBody[0] = 0;

                if (freqParam.FrequencyList != null)
                {
                    int index = 1;
                    msgBody[index] = 0x01;
                    index++;
                    // The length goes out big-endian, high byte first. For example, a three-entry
                    // list gives the body 0, 0x01, 0, 3 followed by the three entries, seven bytes
                    // in all.
                    msgBody[index] = (byte)(freqParam.FrequencyList.Length >> 8 & 0xFF);
                    index++;
                    msgBody[index] = (byte)(freqParam.FrequencyList.Length & 0xFF);
                    index++;
                    // Entries are copied as raw bytes right after the length field, from index 4
                    // onward.
                    Array.Copy(freqParam.FrequencyList, 0, msgBody, index, freqParam.FrequencyList.Length);
                }
            }
        }
        /// <summary>
        /// 应答内容的状态码
        /// </summary>
        public override MsgStatusCode StatusCode
        {
            get
            {
                // This gives Timeout when no reply has arrived. Otherwise a 0x00 result byte is
                // Success and any other value is Failed, recomputed on each read.
                if (rxData == null)
                    return MsgStatusCode.Timeout;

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
                    // An empty reply body gives 0x00, which is read as success.
                    if (buff.Length >= 1)
                        ConfigResult = buff[0];

                    return ConfigResult;
                }
            }
        }
    }
}
