/*
 * Builds the IR-trigger configuration body in one of two shapes, and parses the one-byte result.
 * The byte constructor sends only the enable flag. The IrModeParameter constructor sends three
 * bytes: enable, alarm direction and delay. That is the same order Gate_IrEnableQuery reads from
 * offsets 1 to 3 of its reply.
 */
using PortalAPI.EntityClass;

/*Function：
 * 配置红外触发参数。
 * 
 * CMD:86 
 */ 

namespace PortalAPI.Protocol.GRP
{
    public class Gate_IrEnableConfig:BaseMessage
    {
        /// <summary>
        /// 配置启动红外触发读标签
        /// </summary>
        /// <param name="enable">红外触发参数,0--禁用红外触发读标签，1--启用红外触发读标签</param>
        public Gate_IrEnableConfig(byte enable)
        {
            // A single-byte body holding only the enable value, passed through unchanged.
            this.msgBody = new byte[] { enable };
        }

        /// <summary>
        /// 配置启动红外触发读标签
        /// </summary>
        /// <param name="irMode">触发参数</param>
        public Gate_IrEnableConfig(IrModeParameter irMode)
        {
            // The bool becomes 1 or 0, alarmDirect is copied as is, and irDelayTime is narrowed to
            // one byte by the cast.
            this.msgBody = new byte[] { 
            (byte)(irMode.isEnable?1:0),
            irMode.alarmDirect,
            (byte)irMode.irDelayTime
            };
        }


        public ReceivedInfo ReceivedMessage
        {
            get
            {
                byte[] data = Decode.getRxMessageData(this.rxData);
                if (data == null)
                {
                    return null;
                }
                else
                {
                    return new ReceivedInfo(data);
                }

            }
        }

        public class ReceivedInfo : Core.ReceivedInfo
        {
            /// <summary>
            /// gate receiver the config command result.
            ///0--success
            ///1--fail
            ///2--invalid parameter
            ///30x55--unsupport command
            /// </summary>
            public byte ConfigResult
            {
                get
                {
                    // An empty payload gives 0, the same as a result byte of 0.
                    byte result = 0;
                    if (buff.Length > 0)
                        result = buff[0];
                    return result;
                }
            }

            public ReceivedInfo(byte[] buff)
                : base(buff)
            {
            }
        }

    }

}
