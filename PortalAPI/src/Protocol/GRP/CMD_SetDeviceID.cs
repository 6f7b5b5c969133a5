/*
 * Writes a four-byte device ID as the whole request body and reads a one-byte result code from the
 * reply.
 */
using System;
using PortalAPI.Core;
using PortalAPI.EntityClass;
namespace PortalAPI.Protocol.GRP {
    /// <summary>
    /// 设置设备ID
    /// </summary>
    public class CMD_SetDeviceID : BaseMessage {
        public CMD_SetDeviceID(byte[] deviceid) {
            // Exactly four bytes are required; null or any other length throws before a body is
            // built. This is the same width CMD_GetDeviceID reads back.
            if (deviceid == null || deviceid.Length != 4) throw new ArgumentException("Invalid argument");
            msgBody = new byte[4];
            Array.Copy(deviceid, 0, msgBody, 0, 4);
        }

        public ReceivedInfo ReceivedMessage {
            get {
                // When the decoder yields no data, ReceivedMessage is null.
                byte[] buff = Decode.getRxMessageData(rxData);
                if (buff == null)
                    return null;
                else
                    return new ReceivedInfo(buff);
            }
        }

        public class ReceivedInfo : Core.ReceivedInfo {
            public ReceivedInfo(byte[] buff) : base(buff) {
            }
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
