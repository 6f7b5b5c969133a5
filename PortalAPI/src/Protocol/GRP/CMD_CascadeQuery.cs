/*
 * Sends a request that sets no body of its own and reads the mode the device reports; the reply is
 * parsed only when ReceivedMessage is read.
 */
using System;
using PortalAPI.Core;
using PortalAPI.EntityClass;
namespace PortalAPI.Protocol.GRP {
    /// <summary>
    /// 读取级联配置
    /// </summary>
    public class CMD_CascadeQuery : BaseMessage {
        public CMD_CascadeQuery() {
        }

        public ReceivedInfo ReceivedMessage {
            get {
                // When the decoder yields no data, ReceivedMessage is null rather than an empty
                // result.
                byte[] buff = Decode.getRxMessageData(rxData);
                if (buff == null) return null;
                return new ReceivedInfo(buff);
            }
        }

        public class ReceivedInfo : Core.ReceivedInfo {
            public ReceivedInfo(byte[] buff) : base(buff) {
            }
            /// <summary>
            /// 级联模式
            /// </summary>
            public Byte Mode {
                get {
                    Byte ret = 0;
                    // The mode sits at index 1, not 0; a reply shorter than two bytes yields 0,
                    // which cannot be told apart from a real mode 0.
                    if (buff.Length >= 2)
                        ret = buff[1];
                    return ret;
                }
            }
        }
    }
}
