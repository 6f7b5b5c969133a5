/*
 * Requests the eight-byte version with an empty body and copies it out of the reply.
 */
using System;
using PortalAPI.Core;
using PortalAPI.EntityClass;
namespace PortalAPI.Protocol.GRP {
    /// <summary>
    /// 读取HW版本
    /// </summary>
    public class Gate_HWversionQuery : BaseMessage {
        public Gate_HWversionQuery() {
            msgBody = new byte[0];
        }

        public ReceivedInfo ReceivedMessage {
            get {
                byte[] buff = Decode.getRxMessageData(rxData);
                // When the decoder yields no data, ReceivedMessage is null.
                if (buff == null) return null;
                return new ReceivedInfo(buff);
            }
        }

        public class ReceivedInfo : Core.ReceivedInfo {
            public ReceivedInfo(byte[] buff) : base(buff) {
            }
            public Byte[] Version {
                get {
                    Byte[] ret = new Byte[8];
                    // The version occupies indexes 1 to 8, so a reply shorter than nine bytes
                    // returns a new array left at default zeros.
                    if (buff != null && buff.Length >= 9)
                        Array.Copy(buff, 1, ret, 0, 8);
                    return ret;
                }
            }
        }
    }
}
