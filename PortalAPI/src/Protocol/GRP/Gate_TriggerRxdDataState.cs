/*
 * Decodes received two-byte state data into a channel number and a started flag.
 */
using PortalAPI.Core;
using PortalAPI.EntityClass;

namespace PortalAPI.Protocol.GRP {
    public class Gate_TriggerRxdDataState : BaseMessageNotification {
        public ReceivedInfo ReceivedMessage {
            get {
                byte[] buff = Decode.getRxMessageData(rxData);
                // When the decoder yields no data, ReceivedMessage is null.
                if (buff == null) return null;
                return new ReceivedInfo(buff);
            }
        }
        /// <summary>
        /// 开启/关闭触发端口数据回传
        /// </summary>
        public Gate_TriggerRxdDataState() {

        }
        public class ReceivedInfo : Core.ReceivedInfo {
            /// <summary>
            /// 触发端口数据回传状态
            /// </summary>
            public Gate_TriggerRxdDataStateParameter TriggerState {
                get {
                     Gate_TriggerRxdDataStateParameter param = null;
                     // Only a reply of exactly two bytes is decoded and any other length gives
                     // null; byte 0 is the channel and a second byte of 0 means started, so {2, 0}
                     // gives channel 2 with IsStart true.
                     if (buff.Length == 2)
                     {
                         param = new Gate_TriggerRxdDataStateParameter();
                         param.Channel = buff[0];
                         param.IsStart = buff[1] == 0;
                     }
                     return param;
                }
            }
            public ReceivedInfo(byte[] buff)
                : base(buff) {
            }

        }
    }
}
