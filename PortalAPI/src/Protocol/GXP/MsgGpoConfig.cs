/*
 * Holds the GpioParameter type shared by the GPIO messages, and builds the request that drives the
 * output ports. The constructor writes each port and level as a byte pair. StatusCode later reads
 * the reply's result byte through ReceivedInfo, giving Timeout before a reply, Success for 0x00
 * and Failed otherwise. MsgGpiQuery decodes replies with the same pair layout, so the two enums
 * here fix the wire values on both sides.
 */
using System.Collections.Generic;
namespace PortalAPI.Protocol.GXP
{
    /// <summary>
    /// GPIO参数
    /// </summary>
    public class GpioParameter
    {
        /// <summary>
        /// GPIO端口
        /// </summary>
        public GpioPort Port;
        /// <summary>
        /// GPIO电平
        /// </summary>
        public GpioLevel Level;
        /// <summary>
        /// GPIO端口
        /// </summary>
        public enum GpioPort
        {
            /// <summary>
            /// GPIO-1,或GPI-1
            /// </summary>
            Port1 = 0x00,
            /// <summary>
            /// GPIO-2,或GPI-2
            /// </summary>
            Port2 = 0x01,
            /// <summary>
            /// GPIO-3,或GPI-3
            /// </summary>
            Port3 = 0x02,
            /// <summary>
            /// GPIO-4,或GPI-4
            /// </summary>
            Port4 = 0x03
        }
        /// <summary>
        /// GPIO电平
        /// </summary>
        public enum GpioLevel
        {
            /// <summary>
            /// 低电平
            /// </summary>
            Low = 0x00,
            /// <summary>
            /// 高电平
            /// </summary>
            High = 0x01
        }
    }
    /// <summary>
    /// 通用无线数性输出口配置消息 [0x72]
    /// </summary>
    public class MsgGpoConfig : BaseMessage
    {
        /// <summary>
        /// 构造函数
        /// <param name="gpioParam">GPIO端口参数列表</param>
        /// </summary>
        public MsgGpoConfig(List<GpioParameter> gpioParam)
        {
            // The body holds two bytes per entry, in list order. An empty list gives an empty
            // body, and duplicate ports are written as given.
            msgBody = new byte[gpioParam.Count * 2];
            int index = 0;
            foreach (GpioParameter param in gpioParam)
            {
                // GpioPort is 0-based but the wire numbers ports from 1. For example, Port3 (0x02)
                // is sent as 3, and with Level High the pair is 3, 1.
                msgBody[index] = (byte)((int)param.Port + 1);
                index++;
                // The level goes out as its enum value: 0 for Low and 1 for High.
                msgBody[index] = (byte)((int)param.Level);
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
                // With no reply yet, this gives Timeout without changing the stored statusCode.
                if (rxData == null)
                    return MsgStatusCode.Timeout;

                // This is recomputed on each read, replacing any value the setter stored.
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
