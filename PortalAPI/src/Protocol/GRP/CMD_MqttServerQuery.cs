/*
 * Reads back MQTT settings with an empty request. The reply holds an active byte at index 1, the
 * interval at index 2, a big-endian port at indexes 3 and 4, then URL, user name and password,
 * each a one-byte length followed by ASCII. Later fields find their offsets by decoding the
 * earlier strings again, so reading PassWord re-reads both Url and UserName.
 */
using System;
using PortalAPI.Core;
using PortalAPI.EntityClass;
using System.Text;
namespace PortalAPI.Protocol.GRP {
    /// <summary>
    /// 读取MQTT服务器参数配置
    /// </summary>
    public class CMD_MqttServerQuery : BaseMessage {
        public CMD_MqttServerQuery() {
            msgBody = new byte[0];
        }

        public ReceivedInfo ReceivedMessage {
            get {
                byte[] buff = Decode.getRxMessageData(rxData);
                if (buff == null) return null;
                return new ReceivedInfo(buff);
            }
        }

        public class ReceivedInfo : Core.ReceivedInfo {
            public ReceivedInfo(byte[] buff) : base(buff) {
            }
            /// <summary>
            /// server mode
            /// </summary>
            public ServerMode serverMode {
                get {
                    if (buff != null && buff.Length > 1) {
                        // Any non-zero active byte is reported as Mode_MQTT; zero or a short reply
                        // gives Mode_NULL.
                        if (buff[1] > 0)
                            return ServerMode.Mode_MQTT;
                    }
                    return ServerMode.Mode_NULL;
                }
            }

            public Int32 Interval {
                get {
                    if (buff != null && buff.Length > 2) {
                        return buff[2];
                    }
                    return 0;
                }
            }

            public Int32 Port {
                get {
                    if (buff != null && buff.Length > 4) {
                        // Example: bytes 0x07 and 0x5B give 7 * 256 + 91 = 1883.
                        return (buff[3] << 8) + buff[4];
                    }
                    return 0;
                }
            }

            public String Url {
                get {
                    if (buff != null && buff.Length > 5) {
                        int urllen = buff[5];
                        // A length byte larger than the bytes that follow gives an empty string.
                        if (buff.Length - 6 < urllen) return "";
                        return Encoding.ASCII.GetString(buff, 6, urllen);
                    }
                    return "";
                }
            }

            public String UserName {
                get {
                    // The user name's length sits right after the URL, at 6 plus the URL length;
                    // e.g. a 10-character URL puts it at index 16 and the name from index 17.
                    if (buff != null && buff.Length > (6 + Url.Length)) {
                        int urllen = buff[6 + Url.Length];
                        if (buff.Length - (7 + Url.Length) < urllen) return "";
                        return Encoding.ASCII.GetString(buff, 7 + Url.Length, urllen);
                    }
                    return "";
                }
            }
            public String PassWord {
                get {
                    // Both earlier lengths are added: with a 10-character URL and a 4-character
                    // name, the password length is at index 21 and its text starts at index 22.
                    if (buff != null && buff.Length > (7 + Url.Length + UserName.Length)) {
                        int urllen = buff[7 + Url.Length + UserName.Length];
                        if (buff.Length - (8 + Url.Length + UserName.Length) < urllen) return "";
                        return Encoding.ASCII.GetString(buff, 8 + Url.Length + UserName.Length, urllen);
                    }
                    return "";
                }
            }
        }
    }
}
