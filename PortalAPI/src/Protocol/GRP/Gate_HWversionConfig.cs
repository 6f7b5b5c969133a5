/*
 * Writes an eight-byte version block as the request body and reads a one-byte result code.
 */
using System;
using PortalAPI.Core;
using PortalAPI.EntityClass;
namespace PortalAPI.Protocol.GRP {
    /// <summary>
    /// 设置HW版本
    /// </summary>
    public class Gate_HWversionConfig : BaseMessage {
        public Gate_HWversionConfig(byte[] version) {
            // Exactly eight bytes are required and null or any other length throws;
            // Gate_HWversionQuery reads the same eight bytes back from index 1.
            if (version == null || version.Length != 8) throw new ArgumentException("Invalid argument");
            msgBody = new byte[8];
            Array.Copy(version, 0, msgBody, 0, 8);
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
                    if (buff.Length >= 1)
                        ret = buff[0];
                    return ret;
                }
            }
        }
    }
}
