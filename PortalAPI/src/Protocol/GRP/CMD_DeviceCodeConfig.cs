/*
 * Encodes a device code string as a length-prefixed ASCII body and reads a one-byte result code
 * from the reply.
 */
using System;
using PortalAPI.Core;
using PortalAPI.EntityClass;
using System.Text;
namespace PortalAPI.Protocol.GRP {
    /// <summary>
    /// 设备编号配置
    /// </summary>
    public class CMD_DeviceCodeConfig : BaseMessage {
        public CMD_DeviceCodeConfig(String devicecode) {
            // Null is refused here because the string's length is needed to size the body.
            if (devicecode == null) throw new ArgumentException("Invalid argument");
            msgBody = new byte[devicecode.Length + 1];
            // The copy count is read back from this one-byte prefix, so it equals the string
            // length only while that length is below 256.
            msgBody[0] = (Byte)devicecode.Length;
            // ASCII gives one byte per character, so the encoded array has the string's length;
            // characters outside ASCII are sent as '?'.
            Array.Copy(Encoding.ASCII.GetBytes(devicecode), 0, msgBody, 1, msgBody[0]);
        }

        public ReceivedInfo ReceivedMessage {
            get {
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
        }
    }
}
