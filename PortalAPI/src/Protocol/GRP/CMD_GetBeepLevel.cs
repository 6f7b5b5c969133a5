/*
 * Sends a request that sets no body of its own and reads back one beep level byte from the reply.
 */
using System;
using PortalAPI.Core;
using PortalAPI.EntityClass;
namespace PortalAPI.Protocol.GRP {
    /// <summary>
    /// 读取蜂鸣器等级
    /// </summary>
    public class CMD_GetBeepLevel : BaseMessage {
        public CMD_GetBeepLevel() {
        }

        public ReceivedInfo ReceivedMessage {
            get {
                // When the decoder yields no data, ReceivedMessage is null, so check it before
                // reading BeepLevel.
                byte[] buff = Decode.getRxMessageData(rxData);
                if (buff == null) return null;
                return new ReceivedInfo(buff);
            }
        }

        public class ReceivedInfo : Core.ReceivedInfo {
            public ReceivedInfo(byte[] buff) : base(buff) {
            }
            /// <summary>
            /// 蜂鸣器等级
            /// </summary>
            public Byte BeepLevel {
                get {
                    Byte ret = 0;
                    // The level is at index 1; a reply shorter than two bytes yields 0.
                    if (buff.Length >= 2)
                        ret = buff[1];
                    return ret;
                }
            }
        }
    }
}
