/*
 * Sets up, reads back and reports GPI triggers, which run an embedded command when an input
 * condition is met. GpiTrigerParameter carries the port, the start and stop conditions, the stop
 * time and the command. MsgGpiTriggerConfig flattens that command's transmitted frame into its own
 * body. MsgGpiTriggerQuery's reply is parsed back into a GpiTrigerParameter by walking a length
 * field. The two notification classes decode port, level and a timestamp from the same body
 * layout. Replies are read from msgBody, which MessageFrame.receive replaces with the received
 * body.
 */
using System;
using PortalAPI;
using PortalAPI.EntityClass;
using PortalAPI.Protocol.GXP;
namespace PortalAPI.Protocol.GXP
{
    /// <summary>
    /// GPI触发参数
    /// </summary>   
    public class GpiTrigerParameter
    {
        /// <summary>
        /// GPI端口
        /// </summary>
        public GpiPort Port;
        /// <summary>
        /// 起始条件
        /// </summary>
        public TriggerStartCondition StartCondition;
        /// <summary>
        /// 触发执行指令
        /// </summary>
        public Core.IMessage Msg; //触发后执行的指令
        /// <summary>
        /// 停止条件
        /// </summary>
        public TriggerStopCondition StopCondition;
        /// <summary>
        /// 停止时间
        /// </summary>
        public ushort StopTime;
        /// <summary>
        /// GPI端口
        /// </summary>
        public enum GpiPort
        {
            /// <summary>
            /// GPI-1
            /// </summary>
            GPI1 = 0x00,
            /// <summary>
            /// GPI-2
            /// </summary>
            GPI2 = 0x01,
            /// <summary>
            /// GPI-3
            /// </summary>
            GPI3 = 0x02,
            /// <summary>
            /// GPI-4
            /// </summary>
            GPI4 = 0x03
        }
        /// <summary>
        /// 触发起始条件
        /// </summary>
        public enum TriggerStartCondition
        {
            /// <summary>
            /// 关闭该触发器
            /// </summary>
            Disable = 0x00,
            /// <summary>
            /// 低电平
            /// </summary>
            LowLevel = 0x01,
            /// <summary>
            /// 高电平
            /// </summary>
            HighLevel = 0x02,
            /// <summary>
            /// 上升沿（由低到高）
            /// </summary>
            RisingEdge = 0x03,
            /// <summary>
            /// 下降沿（由高到低）
            /// </summary>
            FallingEdge = 0x04,
            /// <summary>
            /// 任何沿
            /// </summary>
            AnyEdge = 0x05
        }
        /// <summary>
        /// 触发停止条件
        /// </summary>
        public enum TriggerStopCondition
        {
            /// <summary>
            /// 一直保持
            /// </summary>
            HoldOn = 0x00,
            /// <summary>
            /// 低电平
            /// </summary>
            LowLevel = 0x01,
            /// <summary>
            /// 高电平
            /// </summary>
            HighLevel = 0x02,
            /// <summary>
            /// 上升沿（由低到高）
            /// </summary>
            RisingEdge = 0x03,
            /// <summary>
            /// 下降沿（由高到低）
            /// </summary>
            FallingEdge = 0x04,
            /// <summary>
            /// 延时
            /// </summary>
            Delay = 0x05
        }
    }
    /// <summary>
    /// 触发启动GPI的参数配置消息 [0x75]
    /// </summary>
    public class MsgGpiTriggerConfig : BaseMessage
    {
        /// <summary>
        /// 构造函数
        /// <param name="triggerParam">GPI参数</param>
        /// </summary>
        public MsgGpiTriggerConfig(GpiTrigerParameter triggerParam)
        {
            // Requires triggerParam, its Msg and a TransmitterData of at least 3 bytes; the whole
            // embedded frame is built here, so Msg must be fully set up first.
            byte[] msgImmediate = triggerParam.Msg.TransmitterData;
            // Port 1 + start 1 + stop 1 + stop time 2 + the embedded frame minus 3 bytes; a 9-byte
            // embedded frame gives an 11-byte body.
            msgBody = new byte[1 + 1 + 1 + 2 + msgImmediate.Length - 3];
            int index = 0;

            msgBody[index] = (byte)(triggerParam.Port);
            index++;

            msgBody[index] = (byte)(triggerParam.StartCondition);
            index++;

            // Skips the first byte and the last two; for a frame laid out as GetMsgBuff builds it,
            // these are the 0x5A header and the CRC.
            Array.Copy(msgImmediate, 1, msgBody, index, msgImmediate.Length - 3);
            index += (msgImmediate.Length - 3);

            msgBody[index] = (byte)(triggerParam.StopCondition);
            index++;

            // StopTime goes out high byte first; 300 (0x012C) gives 0x01, 0x2C.
            msgBody[index] = (byte)(triggerParam.StopTime >> 8 & 0xFF);
            index++;

            msgBody[index] = (byte)(triggerParam.StopTime & 0xFF);
        }
        /// <summary>
        /// 应答内容的状态码
        /// </summary>
        public override MsgStatusCode StatusCode
        {
            get
            {
                // No reply stored means the request timed out; only a result byte of 0x00 counts
                // as success.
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
                // Before a reply, msgBody still holds the request body, so this wraps whatever
                // msgBody currently holds.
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
                    // An empty reply yields 0x00, which StatusCode treats as success.
                    byte ConfigResult = 0x00;
                    if (buff.Length >= 1)
                        ConfigResult = buff[0];

                    return ConfigResult;
                }
            }
        }
    }
    /// <summary>
    /// GPI触发启动通知 [0x20]
    /// </summary>
    public class GpiTriggerStartResponse : BaseMessageNotification
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public GpiTriggerStartResponse() { }
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="rxBuff">接受到的Buff</param>
        public GpiTriggerStartResponse(byte[] rxBuff) => rxData = rxBuff;
        /// <summary>
        /// GPI端口
        /// </summary>
        public GpioParameter.GpioPort GpiPort
        {
            get
            {
                // Getters read msgBody as filled by receive; the rxBuff constructor only stores
                // rxData. A body that is too short gives Port1 and Low here.
                GpioParameter.GpioPort gpiPort = GpioParameter.GpioPort.Port1;
                if (msgBody.Length >= 1)
                    gpiPort = (GpioParameter.GpioPort)msgBody[0];

                return gpiPort;
            }
        }
        /// <summary>
        /// 电平
        /// </summary>
        public GpioParameter.GpioLevel Level
        {
            get
            {
                GpioParameter.GpioLevel level = GpioParameter.GpioLevel.Low;
                if (msgBody.Length >= 2)
                    level = (GpioParameter.GpioLevel)msgBody[1];

                return level;
            }
        }
        /// <summary>
        /// UTC时间，即距1970年1月1日00:00:00 的精确到100微秒级的时间
        /// (UTC time, the exact time from January 1, 1970 00:00:00 to the 100 microsecond)
        /// </summary>
        public DateTime UTC
        {
            get
            {
                DateTime utc = DateTime.MinValue;
                // Layout: [0] port, [1] level, [2-5] seconds and [6-9] a sub-second count, both
                // big-endian; bodies under 10 bytes give DateTime.MinValue.
                if (msgBody.Length >= 10)
                {
                    int utcSecond = (msgBody[2] << 24) + (msgBody[3] << 16) + (msgBody[4] << 8) + msgBody[5];
                    int utcMicroSecond = (msgBody[6] << 24) + (msgBody[7] << 16) + (msgBody[8] << 8) + msgBody[9];

                    // One tick is 100 ns, so seconds times 10,000,000 and the second value times
                    // 10; seconds 1 and count 500 give 10,005,000 ticks, 1.0005 s after the epoch.
                    long utc100ns = ((long)utcSecond * 10000000) + ((long)utcMicroSecond * 10);
                    utc = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc).AddTicks(utc100ns);
                }
                return utc;
            }
        }
    }
    /// <summary>
    /// GPI触发停止通知 [0x21]
    /// </summary>
    public class GpiTriggerStopResponse : BaseMessageNotification
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public GpiTriggerStopResponse() { }
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="rxBuff">接受到的Buff</param>
        public GpiTriggerStopResponse(byte[] rxBuff) => rxData = rxBuff;
        /// <summary>
        /// GPI端口
        /// </summary>
        public GpioParameter.GpioPort GpiPort
        {
            get
            {
                // Same body layout and defaults as GpiTriggerStartResponse.
                GpioParameter.GpioPort gpiPort = GpioParameter.GpioPort.Port1;
                if (msgBody.Length >= 1)
                    gpiPort = (GpioParameter.GpioPort)msgBody[0];

                return gpiPort;
            }
        }
        /// <summary>
        /// 电平
        /// </summary>
        public GpioParameter.GpioLevel Level
        {
            get
            {
                GpioParameter.GpioLevel level = GpioParameter.GpioLevel.Low;
                if (msgBody.Length >= 2)
                    level = (GpioParameter.GpioLevel)msgBody[1];

                return level;
            }
        }
        /// <summary>
        /// UTC时间，即距1970年1月1日00:00:00 的精确到100微秒级的时间
        /// (UTC time, the exact time from January 1, 1970 00:00:00 to the 100 microsecond)
        /// </summary>
        public DateTime UTC
        {
            get
            {
                // Same decoding as the start notification: seconds times 10,000,000 plus the
                // second value times 10 as ticks from the Unix epoch.
                DateTime utc = DateTime.MinValue;
                if (msgBody.Length >= 10)
                {
                    int utcSecond = (msgBody[2] << 24) + (msgBody[3] << 16) + (msgBody[4] << 8) + msgBody[5];
                    int utcMicroSecond = (msgBody[6] << 24) + (msgBody[7] << 16) + (msgBody[8] << 8) + msgBody[9];

                    long utc100ns = ((long)utcSecond * 10000000) + ((long)utcMicroSecond * 10);
                    utc = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc).AddTicks(utc100ns);
                }
                return utc;
            }
        }
    }
    /// <summary>
    /// 触发GPI的参数查询消息 [0x76]
    /// </summary>
    public class MsgGpiTriggerQuery : BaseMessage
    {
        /// <summary>
        /// 构造函数
        /// <param name="port">GPI端口</param>
        /// </summary>
        public MsgGpiTriggerQuery(GpiTrigerParameter.GpiPort port)
            => msgBody = new byte[] { (byte)port };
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
            /// GPI端口参数
            /// </summary>
            public GpiTrigerParameter GpiTriggerParam
            {
                get
                {
                    // Expects at least len + 6 bytes. For example, [03, 00, 04, a, b, c, d, 01,
                    // 00, 0A] gives RisingEdge, a 4-byte command, LowLevel and StopTime 10; Port
                    // is not read from the reply.
                    GpiTrigerParameter gpiTriggerParam = new GpiTrigerParameter();
                    int index = 0;
                    gpiTriggerParam.StartCondition = (GpiTrigerParameter.TriggerStartCondition)buff[index];
                    index++;

                    int len = (buff[index] << 8) + buff[index + 1];
                    index += 2;

                    // The command bytes sit after a leading 0xAA and before two trailing zero
                    // bytes, so the array is len + 3 long.
                    byte[] recvMsg = new byte[len + 3];
                    recvMsg[0] = 0xAA;
                    Array.Copy(buff, index, recvMsg, 1, len);
                    index += len;
                    gpiTriggerParam.Msg = parseMessage(recvMsg);

                    gpiTriggerParam.StopCondition = (GpiTrigerParameter.TriggerStopCondition)buff[index];
                    index++;

                    // Stop time is read high byte first, matching how MsgGpiTriggerConfig writes
                    // it.
                    gpiTriggerParam.StopTime = (ushort)((buff[index] << 8) + buff[index + 1]);

                    return gpiTriggerParam;
                }
            }
            private Core.IMessage parseMessage(byte[] recvMsg)
                => null;
        }
    }
}
