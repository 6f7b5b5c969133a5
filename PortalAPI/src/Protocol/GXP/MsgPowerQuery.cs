/*
 * Queries RF output power with an empty body and decodes the reply into an antenna-to-power
 * dictionary. The reply uses the same antenna and power byte pairs that MsgPowerConfig sends.
 */
using System.Collections.Generic;
using PortalAPI.EntityClass;
using PortalAPI.Protocol.GXP;
namespace PortalAPI.Protocol.GXP
{
    /// <summary>
    /// 射频输出功率查询消息 [0x64]
    /// </summary>
    public class MsgPowerQuery : BaseMessage
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public MsgPowerQuery() { }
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
            /// 射频功率列表。Key为天线号，Value为功率值(RFID协议定义的，非单位为dbm的数值)
            /// </summary>
            public Dictionary<byte, byte> PowerList
            { 
                get 
                {
                    Dictionary<byte, byte> powerList = new Dictionary<byte, byte>();
                    // The loop steps two bytes at a time. For example, the reply 1, 20, 2, 25
                    // gives { 1: 20, 2: 25 }. Dictionary.Add throws ArgumentException if an
                    // antenna number appears twice, and a new dictionary is built on every read.
                    for (int m = 0; m < buff.Length; m += 2)
                        powerList.Add((byte)buff[m], (byte)buff[m + 1]);
                    return powerList; 
                }
            }
        }
    }
}
