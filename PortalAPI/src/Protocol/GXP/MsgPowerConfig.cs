/*
 * Builds the request that sets RF output power per antenna, and reads the reply's result byte as a
 * status. The constructor flattens the dictionary into antenna and power byte pairs. StatusCode
 * gives Timeout before a reply, Success for a 0x00 result and Failed for anything else.
 */
using System.Collections.Generic;

namespace PortalAPI.Protocol.GXP
{
    /// <summary>
    /// 射频输出功率配置消息 [0x63]
    /// </summary>
    public class MsgPowerConfig : BaseMessage
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="powerList">射频输出功率集，其中Key为天线号，Value为功率值(RFID协议定义的，非单位为dbm的数值)</param>
        public MsgPowerConfig(Dictionary<byte, byte> powerList)
        {
            // The body holds two bytes per antenna. Dictionary keys are unique, so no antenna is
            // written twice, and an empty dictionary gives an empty body. Pair order follows the
            // dictionary's enumeration order.
            msgBody = new byte[powerList.Count * 2];
            int index = 0;
            foreach (byte antennaNo in powerList.Keys)
            {
                // For example, the dictionary { 1: 20, 2: 25 } gives the body 1, 20, 2, 25.
                msgBody[index] = antennaNo;
                index++;
                msgBody[index] = powerList[antennaNo];
                index++;
            }
        }
        /// <summary>
        /// 应答内容的状态码
        /// </summary>
        public override MsgStatusCode StatusCode
        {
            get
            {
                // With no reply yet, this gives Timeout and leaves the stored statusCode as it
                // was. Otherwise it is recomputed on each read.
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
                    // An empty reply body reads as 0x00, which counts as success.
                    if (buff.Length >= 1)
                        ConfigResult = buff[0];

                    return ConfigResult;
                }
            }
        }
    }
}
