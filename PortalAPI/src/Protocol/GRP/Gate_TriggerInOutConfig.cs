/*
 * Encodes an array of IO settings at two bytes per entry and reads a one-byte result code from the
 * reply.
 */
using System;
using PortalAPI.Core;
using PortalAPI.EntityClass;

namespace PortalAPI.Protocol.GRP {
    public class Gate_TriggerInOutConfig : BaseMessage {
        public ReceivedInfo ReceivedMessage {
            get {
                byte[] buff = Decode.getRxMessageData(rxData);
                if (buff == null) return null;
                return new ReceivedInfo(buff);
            }
        }
        /// <summary>
        /// 配置所有路信号器IO功能
        /// </summary>
        public Gate_TriggerInOutConfig(IODirectionParameter[] param) {
            // A null or empty array makes this constructor set no body at all.
            if (param != null && param.Length > 0) {
                msgBody = new byte[param.Length * 2];
                int p = 0;
                for (int i = 0; i < param.Length; i++) {
                    IODirectionParameter item = param[i];
                    // Both booleans are inverted into bytes, true becoming 0 and false becoming 1;
                    // e.g. IsConfig true with Direction false writes 0 then 1.
                    msgBody[p++] = (Byte)(item.IsConfig ? 0 : 1);
                    msgBody[p++] = (Byte)(item.Direction ? 0 : 1);
                }
            }
        }
        public class ReceivedInfo : Core.ReceivedInfo {
            /// <summary>
            /// 配置结果
            /// </summary>
            public Byte ConfigResult {
                get {
                    Byte ret = 0;
                    if (buff.Length >= 1)
                        ret = buff[0];
                    return ret;
                }
            }
            public ReceivedInfo(byte[] buff)
                : base(buff) {
            }
        }
    }
}
