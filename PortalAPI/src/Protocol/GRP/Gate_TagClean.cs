/*
 * Sends an empty-body request and reads back a one-byte result code.
 */
using System;
using PortalAPI.Core;
using PortalAPI.EntityClass;
namespace PortalAPI.Protocol.GRP {
    /// <summary>
    /// 白名单标签清理
    /// </summary>
    public class Gate_TagClean : BaseMessage {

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
        public Gate_TagClean() {
            msgBody = new byte[0];
        }
        public class ReceivedInfo : Core.ReceivedInfo {
            public Byte ConfigResult {
                get {
                    Byte ret = 0;
                    // The result is the first reply byte; an empty reply gives 0.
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
