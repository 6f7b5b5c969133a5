/*
 * Requests the stored server settings with an empty body and decodes the reply field by field:
 * mode at index 1, interval at index 2, URL length at index 3 and URL text from index 4.
 */
using System;
using PortalAPI.Core;
using PortalAPI.EntityClass;
using System.Text;
namespace PortalAPI.Protocol.GRP {
    /// <summary>
    /// 读取HTTP服务器参数配置
    /// </summary>
    public class CMD_HttpServerQuery : BaseMessage {
        public CMD_HttpServerQuery() {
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
                    // Falls back to Mode_NULL when the reply is too short to reach index 1;
                    // otherwise the byte is cast to ServerMode as it stands.
                    if (buff != null && buff.Length > 1) {
                        return (ServerMode)buff[1];
                    }
                    return ServerMode.Mode_NULL;
                }
            }

            public Int32 Interval {
                get {
                    // Interval is a single byte, so it ranges from 0 to 255; a short reply gives
                    // 0.
                    if (buff != null && buff.Length > 2) {
                        return buff[2];
                    }
                    return 0;
                }
            }

            public String UrlAddress {
                get {
                    if (buff != null && buff.Length > 3) {
                        // Example: {x, 1, 30, 5, 'a', 'b', 'c', 'd', 'e'} gives abcde; a length
                        // byte larger than the bytes that follow returns null rather than a
                        // partial string.
                        int urllen = buff[3];
                        if (buff.Length - 4 < urllen) return null;
                        byte[] urltemp = new byte[urllen];
                        Array.Copy(buff, 4, urltemp, 0, urllen);
                        return Encoding.ASCII.GetString(urltemp);
                    }
                    return null;
                }
            }
        }
    }
}
