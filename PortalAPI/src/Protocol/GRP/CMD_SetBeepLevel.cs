/*
 * Sends one level byte and reads back a one-byte result code.
 */
using System;
using PortalAPI.Core;
using PortalAPI.EntityClass;
namespace PortalAPI.Protocol.GRP {
    /// <summary>
    /// 设置蜂鸣器音量
    /// </summary>
    public class CMD_SetBeepLevel : BaseMessage {
        public CMD_SetBeepLevel(Byte level) {
            msgBody = new byte[1];
            msgBody[0] = level;
        }

        public ReceivedInfo ReceivedMessage {
            get {
                byte[] buff = Decode.getRxMessageData(rxData);
                // When the decoder yields no data, ReceivedMessage is null, so check it before
                // reading ConfigResult.
                if (buff == null) return null;
                return new ReceivedInfo(buff);
            }
        }

        public class ReceivedInfo : Core.ReceivedInfo {
            public ReceivedInfo(byte[] buff) : base(buff) {
            }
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
        }
    }
}
