/*
 * Packs a server mode, an interval and a URL into a body laid out as mode, interval, URL length,
 * then the URL in ASCII, and reads a one-byte result code from the reply.
 */
using System;
using PortalAPI.Core;
using PortalAPI.EntityClass;
using System.Text;
namespace PortalAPI.Protocol.GRP {
    /// <summary>
    /// 写HTTP服务器端配置参数
    /// </summary>
    public class CMD_HttpServerConfig : BaseMessage {
        public CMD_HttpServerConfig(RemoteServerParameter serverparam) {
            // The 99-character limit is checked only when the mode is HTTP; for other modes any
            // URL that is set is still copied.
            if (serverparam.serverMode == ServerMode.Mode_HTTP && (serverparam.Url.Length < 0 || serverparam.Url.Length > 99)) throw new ArgumentException("Invalid argument");
            // Three header bytes precede the URL, so a 20-character URL gives a 23-byte body.
            msgBody = new byte[serverparam.Url.Length + 3];
            msgBody[0] = (Byte)serverparam.serverMode;
            // Interval is cast to one byte, keeping only its low eight bits.
            msgBody[1] = (Byte)serverparam.Interval;
            msgBody[2] = (Byte)serverparam.Url.Length;
            Array.Copy(Encoding.ASCII.GetBytes(serverparam.Url), 0, msgBody, 3, serverparam.Url.Length);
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
