/*
 * Builds a request from a flag byte, a one-byte tag length and the tag bytes, and reads a one-byte
 * result code.
 */
using System;
using PortalAPI.Core;
using PortalAPI.EntityClass;
namespace PortalAPI.Protocol.GRP {
    /// <summary>
    /// 白名单标签删除
    /// </summary>
    public class Gate_TagDelete : BaseMessage {

        public ReceivedInfo ReceivedMessage {
            get {
                byte[] buff = Decode.getRxMessageData(rxData);
                if (buff == null)
                    return null;
                else
                    return new ReceivedInfo(buff);
            }
        }
        public Gate_TagDelete(Byte[] tag, Byte flag) {
            // Two header bytes precede the tag, so an 8-byte tag gives a 10-byte body; the flag is
            // sent as given and is not checked.
            msgBody = new byte[tag.Length + 2];
            msgBody[0] = flag;
            // The tag length is stored in a single byte.
            msgBody[1] = (Byte)tag.Length;
            Array.Copy(tag, 0, msgBody, 2, tag.Length);
        }
        public class ReceivedInfo : Core.ReceivedInfo {
            public Byte ConfigResult {
                get {
                    Byte ret = 0;
                    if (buff.Length >= 1)
                        ret = buff[0];
                    return ret;
                }
            }
            public ReceivedInfo(byte[] buff)
                : base(buff) {
            }
        }
    }
}
