/*
 * Builds a one-byte command body carrying the IR trigger interval for a single antenna, and parses
 * the gate's one-byte result reply. ReceivedMessage turns rxData into the payload through
 * Decode.getRxMessageData. It returns null when no payload is found.
 */
using PortalAPI.EntityClass;

/*Function：
 * 配置红外在同一天线的触发间隔时间。
 * 
 * CMD:0x88 
 */ 

namespace PortalAPI.Protocol.GRP
{
    public class Gate_IrDelayConfig : BaseMessage
    {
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

        /// <summary>
        /// 配置时间值
        /// </summary>
        /// <param name="time">时间间隔，范围在0~200ms</param>
        public Gate_IrDelayConfig(byte time)
        {
          
            // The byte is sent as given. Nothing here checks it against the range stated in the
            // parameter description.
            this.msgBody = new byte[] { time };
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
