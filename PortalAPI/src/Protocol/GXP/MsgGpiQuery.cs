/*
 * Queries the general-purpose input levels with an empty body and decodes the reply into a list of
 * GpioParameter entries. The reply is read as port and level byte pairs, using the 1-based port
 * numbering that MsgGpoConfig writes.
 */
using System.Collections.Generic;
using PortalAPI;
using PortalAPI.EntityClass;
using PortalAPI.Protocol.GXP;
using PortalAPI.Core;
namespace PortalAPI.Protocol.GXP
{
    /// <summary>
    /// 通用无线数性输出口输出状态查询 [0x73]
    /// </summary>
    public class MsgGpiQuery : BaseMessage
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public MsgGpiQuery() { }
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
            /// GPIO端口参数列表
            /// </summary>
            public List<GpioParameter> GpiParams
            {
                get
                {
                    List<GpioParameter> gpioParam = new List<GpioParameter>();
                    // The loop moves two bytes per entry: the header step adds one and the
                    // pre-increment inside the body adds the other.
                    for (int n = 0; n < buff.Length; n++)
                    {
                        GpioParameter param = new GpioParameter();
                        // Wire port numbers start at 1 while GpioPort starts at 0, so one is
                        // subtracted. For example, the pair 2, 1 becomes Port2 with Level High.
                        param.Port = (GpioParameter.GpioPort)(buff[n] - 1);
                        param.Level = (GpioParameter.GpioLevel)(buff[++n]);
                        gpioParam.Add(param);
                    }
                    return gpioParam;
                }
            }
        }
    }

}
