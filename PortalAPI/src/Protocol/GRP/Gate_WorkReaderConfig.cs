/*
 * Sends a caller-built parameter block as the request body and reads a one-byte result code.
 */
using System;
using PortalAPI.Core;
using PortalAPI.EntityClass;

namespace PortalAPI.Protocol.GRP {
    public class Gate_WorkReaderConfig : BaseMessage {
        public ReceivedInfo ReceivedMessage {
            get {
                byte[] buff = Decode.getRxMessageData(rxData);
                if (buff == null) return null;
                return new ReceivedInfo(buff);
            }
        }
        /// <summary>
        /// 写读写器工作参数
        /// </summary>
        public Gate_WorkReaderConfig(byte[] param) {
            // The caller's array is assigned as it is, with no copy, null check or length check,
            // so later changes to it show in msgBody.
            msgBody = param;
        }
        public class ReceivedInfo : Core.ReceivedInfo {
            /// <summary>
            /// 配置结果
            /// </summary>
            public Byte ConfigResult {
                get {
                    Byte ret = 0;
                    // The result is the first reply byte; an empty reply gives 0.
                    if (buff.Length >= 1)
                        ret = buff[0];
                    return ret;
                }
            }
            public ReceivedInfo(byte[] buff) : base(buff) {
            }

        }
    }
}
