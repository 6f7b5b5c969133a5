/*
 * Sends a request that sets no body of its own and returns the reply's parameter bytes, everything
 * after the first byte, as a new array.
 */
using System;
using PortalAPI.Core;
using PortalAPI.EntityClass;

namespace PortalAPI.Protocol.GRP {
    public class Gate_WorkReaderQuery : BaseMessage {
        public ReceivedInfo ReceivedMessage {
            get {
                byte[] buff = Decode.getRxMessageData(rxData);
                // When the decoder yields no data, ReceivedMessage is null.
                if (buff == null) return null;
                return new ReceivedInfo(buff);
            }
        }
        /// <summary>
        /// 读读写器工作参数
        /// </summary>
        public Gate_WorkReaderQuery() {

        }
        public class ReceivedInfo : Core.ReceivedInfo {
            /// <summary>
            /// 配置结果
            /// </summary>
            public Byte[] ConfigParam {
                get {
                    Byte[] ret = null;
                    // A reply of one byte or less gives null; e.g. a 5-byte reply gives the 4
                    // bytes from index 1 onward.
                    if (buff.Length > 1) {
                        ret = new Byte[buff.Length - 1];
                        Array.Copy(buff, 1, ret, 0, ret.Length);
                    }
                    return ret;
                }
            }
            public ReceivedInfo(byte[] buff) : base(buff) {
            }
        }
    }
}
