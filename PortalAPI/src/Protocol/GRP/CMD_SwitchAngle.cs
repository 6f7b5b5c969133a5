/*
 * Sends a single byte taken from the angle argument and reads back a one-byte result code.
 */
using System;
using PortalAPI.Core;
using PortalAPI.EntityClass;
namespace PortalAPI.Protocol.GRP {
    /// <summary>
    /// 切换天线
    /// </summary>
    public class CMD_SwitchAngle : BaseMessage {
        public CMD_SwitchAngle(Byte angle) {
            msgBody = new byte[1];
            msgBody[0] = angle;
        }

        public ReceivedInfo ReceivedMessage {
            get {
                byte[] buff = Decode.getRxMessageData(rxData);
                // When the decoder yields no data, ReceivedMessage is null, so check it before
                // reading ConfigResult.
                if (buff == null) return null;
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
                    // The result is the first reply byte; an empty reply gives 0.
                    if (buff.Length >= 1)
                        ret = buff[0];
                    return ret;
                }
            }
        }
    }
}
