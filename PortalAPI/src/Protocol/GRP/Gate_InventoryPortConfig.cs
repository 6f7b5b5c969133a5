/*
 * Builds the body of a command that sets one read-timeout byte and a 40-byte per-antenna table,
 * and parses the gate's one-byte reply. The constructor fills msgBody from its arguments. After a
 * reply lands in rxData, ReceivedMessage strips it with Decode.getRxMessageData and wraps the
 * payload. It returns null when that call yields no data.
 */
using System;
using PortalAPI.EntityClass;

/*Function：
 * 配置天线读取标签的超时时间。
 * 
 * CMD:0x80 
 */ 

namespace PortalAPI.Protocol.GRP
{
    public class Gate_InventoryPortConfig : BaseMessage
    {
        public ReceivedInfo ReceivedMessage
        {
            get
            {
                // A null from Decode.getRxMessageData is passed on as a null ReceivedMessage, so
                // callers must check before reading ConfigResult.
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
        /// 配置20个天线的读取超时时间。
        /// </summary>
        /// <param name="time">读取标签的超时时间，在13.7ms~250ms之间</param>
        /// <param name="ports">表示1~20号天线的参数启用状态。</param>
        public Gate_InventoryPortConfig(byte time, byte[] ports)
        {
            // The body is exactly 41 bytes, one time byte plus 40 port bytes. A null array or any
            // other length throws before msgBody is assigned.
            if (ports == null || ports.Length!=40)
            {
                throw new ArgumentException("Invalid argument");
            }
            this.msgBody = new byte[41];
            this.msgBody[0] = time;
            // The 40 port bytes go to offsets 1 to 40, right after the time byte at offset 0.
            Array.Copy(ports, 0, this.msgBody, 1, 40);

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
                    // An empty payload also yields 0, the same value a real result byte of 0
                    // gives.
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
