/*
 * Builds a whitelist-add request of EPC length, EPC, a TID length with an empty TID, then a status
 * byte, and reads a one-byte result code.
 */
using System;
using PortalAPI.Core;
using PortalAPI.EntityClass;
namespace PortalAPI.Protocol.GRP {
    /// <summary>
    /// 增加一个白名单标签
    /// </summary>
    public class Gate_TagAdd : BaseMessage {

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
        /// 初始化一个白名单标签
        /// </summary>
        /// <param name="epc">The epc.</param>
        public Gate_TagAdd(Byte[] epc,Byte status) {
            // The TID is always empty here, so its length byte is 0 and its copy moves nothing;
            // e.g. a 12-byte EPC gives a 15-byte body with the status at index 14.
            Byte[] tid = new Byte[0];
            msgBody = new byte[epc.Length + 1 + tid.Length + 1 + 1];
            // The EPC length is stored in a single byte.
            msgBody[0] = (Byte)epc.Length;
            Array.Copy(epc, 0, msgBody, 1, epc.Length);
            msgBody[epc.Length + 1] = (Byte)tid.Length;
            Array.Copy(tid, 0, msgBody, epc.Length + 2, tid.Length);
            msgBody[epc.Length + tid.Length + 2] = status;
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
