/*
 * Builds a request of flag, tag length, tag bytes and a trailing status byte, and reads a one-byte
 * result code.
 */
using System;
using PortalAPI.Core;
using PortalAPI.EntityClass;
namespace PortalAPI.Protocol.GRP {
    /// <summary>
    /// 更新一个白名单标签状态
    /// </summary>
    public class Gate_TagUpdate : BaseMessage {

        public ReceivedInfo ReceivedMessage {
            get {
                byte[] buff = Decode.getRxMessageData(rxData);
                if (buff == null)
                    return null;
                else
                    return new ReceivedInfo(buff);
            }
        }
        /// <summary>
        /// 更新一个白名单标签状态
        /// </summary>
        /// <param name="tag">The tag.</param>
        public Gate_TagUpdate(Byte[] tag, Byte flag, Byte status) {
            // Two header bytes and one trailing byte surround the tag; e.g. a 12-byte tag gives a
            // 15-byte body with the status at index 14.
            msgBody = new byte[tag.Length + 3];
            msgBody[0] = flag;
            // The tag length is stored in a single byte.
            msgBody[1] = (Byte)tag.Length;
            Array.Copy(tag, 0, msgBody, 2, tag.Length);
            msgBody[tag.Length + 2] = status;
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
