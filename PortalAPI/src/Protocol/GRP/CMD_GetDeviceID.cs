/*
 * Asks for the four-byte device ID with an empty body and copies that ID out of the reply.
 */
using System;
using PortalAPI.Core;
using PortalAPI.EntityClass;
namespace PortalAPI.Protocol.GRP {
    /// <summary>
    /// 读取设备ID
    /// </summary>
    public class CMD_GetDeviceID : BaseMessage {
        public CMD_GetDeviceID() {
            msgBody = new byte[0];
        }

        public ReceivedInfo ReceivedMessage {
            get {
                // When the decoder yields no data, ReceivedMessage is null.
                byte[] buff = Decode.getRxMessageData(rxData);
                if (buff == null) return null;
                return new ReceivedInfo(buff);
            }
        }

        public class ReceivedInfo : Core.ReceivedInfo {
            public ReceivedInfo(byte[] buff) : base(buff) {
            }
            public Byte[] DeviceID {
                get {
                    // A new four-byte array is returned on each read; the ID occupies indexes 1 to
                    // 4, so a reply shorter than five bytes leaves the array at its default zeros.
                    Byte[] ret = new Byte[4];
                    if (buff != null && buff.Length >= 5)
                        Array.Copy(buff, 1, ret, 0, 4);
                    return ret;
                }
            }
        }
    }
}
