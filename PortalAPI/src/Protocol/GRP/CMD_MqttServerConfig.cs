/*
 * Builds the server-settings body in one of four layouts chosen by the mode: MQTT with port, URL,
 * user name and password; HTTP with a URL; TCP with a dotted IPv4 address and port; or a single
 * inactive byte for any other mode. Every layout begins with the active flag and, except the
 * inactive one, the interval byte. Strings are written as a one-byte length followed by ASCII
 * bytes. The reply is read as a one-byte result code.
 */
using System;
using PortalAPI.Core;
using PortalAPI.EntityClass;
using System.Text;
namespace PortalAPI.Protocol.GRP {
    /// <summary>
    /// MQTT服务器通信参数配置
    /// </summary>
    public class CMD_MqttServerConfig : BaseMessage {
        public CMD_MqttServerConfig(RemoteServerParameter serverparam) {
            if (serverparam.serverMode == ServerMode.Mode_MQTT) {
                // Seven fixed bytes (active flag, interval, two port bytes and three length
                // prefixes) plus the three strings, e.g. URL 10, user 4 and password 6 give a
                // 27-byte body.
                msgBody = new byte[serverparam.Url.Length + serverparam.UserName.Length + serverparam.PassWord.Length + 7];
                msgBody[0] = 1;//active
                msgBody[1] = (byte)serverparam.Interval;
                int p = 2;
                // The port is written high byte first, so 1883 becomes 0x07 then 0x5B.
                msgBody[p++] = (Byte)(serverparam.Port >> 8);
                msgBody[p++] = (Byte)(serverparam.Port & 0xff);

                msgBody[p++] = (Byte)serverparam.Url.Length;
                Array.Copy(Encoding.ASCII.GetBytes(serverparam.Url), 0, msgBody, p, serverparam.Url.Length);
                p += serverparam.Url.Length;
                // p now points just past the URL, so each length prefix lands right after the
                // string before it.
                msgBody[p++] = (Byte)serverparam.UserName.Length;
                Array.Copy(Encoding.ASCII.GetBytes(serverparam.UserName), 0, msgBody, p, serverparam.UserName.Length);
                p += serverparam.UserName.Length;
                msgBody[p++] = (Byte)serverparam.PassWord.Length;
                Array.Copy(Encoding.ASCII.GetBytes(serverparam.PassWord), 0, msgBody, p, serverparam.PassWord.Length);
            }
            else if (serverparam.serverMode == ServerMode.Mode_HTTP) {
                // Same layout as CMD_HttpServerConfig except the first byte is the active flag
                // rather than the mode value.
                msgBody = new byte[serverparam.Url.Length + 3];
                msgBody[0] = 1;//active
                msgBody[1] = (Byte)serverparam.Interval;
                msgBody[2] = (Byte)serverparam.Url.Length;
                Array.Copy(Encoding.ASCII.GetBytes(serverparam.Url), 0, msgBody, 3, serverparam.Url.Length);
            }
            else if (serverparam.serverMode == ServerMode.Mode_TCP) {
                // Eight bytes: active flag, interval, four address octets and two port bytes.
                msgBody = new byte[8];
                msgBody[0] = 1;//active
                msgBody[1] = (Byte)serverparam.Interval;
                // Each dotted part is parsed as a decimal byte into positions 2 to 5; a part that
                // is not a number or is above 255 makes Byte.Parse throw.
                string[] ipaddress = serverparam.IP.Split('.');
                int p = 2;
                foreach (String s in ipaddress) {
                    msgBody[p] = Byte.Parse(s);
                    p++;
                }
                msgBody[p] = (Byte)(serverparam.Port >> 8);
                p++;
                msgBody[p] = (Byte)(serverparam.Port & 0xff);
                p++;
            }
            else {
                // Any other mode sends only an inactive flag with no settings.
                msgBody = new byte[1];
                msgBody[0] = 0;//inactive
            }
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
