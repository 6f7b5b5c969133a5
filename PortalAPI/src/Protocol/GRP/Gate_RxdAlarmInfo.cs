/*
 * Takes no request data and decodes received data as alarm text: a one-byte length followed by
 * that many ASCII bytes.
 */
using PortalAPI.Core;
using PortalAPI.EntityClass;
using System.Text;
namespace PortalAPI.Protocol.GRP {
    public class Gate_RxdAlarmInfo : BaseMessageNotification {
        public ReceivedInfo ReceivedMessage {
            get {
                byte[] buff = Decode.getRxMessageData(rxData);
                // When the decoder yields no data, ReceivedMessage is null.
                if (buff == null) return null;
                return new ReceivedInfo(buff);
            }
        }
        /// <summary>
        /// 报警信息消息
        /// </summary>
        public Gate_RxdAlarmInfo() {

        }
        public class ReceivedInfo : Core.ReceivedInfo {
            /// <summary>
            /// 报警信息
            /// </summary>
            public string AlarmInfo  {
                get {
                    string info = "";
                    if (buff != null && buff.Length > 0) {
                        int len = buff[0];
                        // The length must be strictly less than the buffer length because the text
                        // starts at index 1; e.g. {3, 'a', 'b', 'c'} gives abc, while {4, 'a',
                        // 'b', 'c'} gives an empty string.
                        if (len < buff.Length) {
                            info = Encoding.ASCII.GetString(buff, 1, len);
                        }
                    }
                    return info;
                }
            }
            public ReceivedInfo(byte[] buff)
                : base(buff) {
            }
        }
    }
}
