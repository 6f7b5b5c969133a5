/*
 * Queries the RF frequency parameters with an empty body and decodes the reply into a
 * FrequencyParameter. The first byte gives the mode, and every byte after it is copied into
 * FrequencyList as it stands.
 */
using System;
using PortalAPI.Core;
using PortalAPI.EntityClass;
using PortalAPI.Protocol.GXP;
namespace PortalAPI.Protocol.GXP
{
    /// <summary>
    /// 射频频率参数查询消息 [0x6A]
    /// </summary>
    public class MsgFrequencyQuery : BaseMessage
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public MsgFrequencyQuery() { }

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
            /// 频率参数
            /// </summary>
            public FrequencyParameter FrequencyParam
            {
                get
                {
                    FrequencyParameter freqParam = new FrequencyParameter();
                    // Only the value 0x01 means automatic, and any other first byte leaves
                    // IsAutoSet false. An empty buffer leaves the new FrequencyParameter as
                    // constructed.
                    if (buff.Length >= 1)
                        freqParam.IsAutoSet = buff[0] == 0x01 ? true : false;

                    // For example, a four-byte reply 0, a, b, c gives IsAutoSet false and a
                    // three-byte FrequencyList a, b, c. A one-byte reply leaves FrequencyList
                    // unset.
                    if (buff.Length > 1)
                    {
                        freqParam.FrequencyList = new byte[buff.Length - 1];
                        Array.Copy(buff, 1, freqParam.FrequencyList, 0, freqParam.FrequencyList.Length);
                    }
                    return freqParam;
                }
            }
        }

    }
}
