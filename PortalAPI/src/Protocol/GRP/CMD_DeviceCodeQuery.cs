/*
 * Sends an empty-body request and decodes the device code from the reply as a length-prefixed
 * ASCII string.
 */
using System;
using PortalAPI.Core;
using PortalAPI.EntityClass;
using System.Text;
namespace PortalAPI.Protocol.GRP {
    /// <summary>
    /// 读取设备编号
    /// </summary>
    public class CMD_DeviceCodeQuery : BaseMessage {
        public CMD_DeviceCodeQuery() {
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
            public String DeviceCode {
                get {
                    String ret = "";
                    // The length is at index 1 and the text starts at index 2; the reply must be
                    // at least five bytes and hold the whole text, else an empty string comes
                    // back, e.g. {x, 3, 'A', 'B', 'C'} gives ABC.
                    if (buff != null && buff.Length >= 5 && buff.Length - 2 >= buff[1])
                        ret = Encoding.ASCII.GetString(buff, 2, buff[1]);
                        
                    return ret;
                }
            }
        }
    }
}
