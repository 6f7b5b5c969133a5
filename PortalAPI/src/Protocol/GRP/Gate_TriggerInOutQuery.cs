/*
 * Sends a request that sets no body of its own and decodes the reply into one IODirectionParameter
 * for each data byte after the first.
 */
using PortalAPI.Core;
using PortalAPI.EntityClass;
namespace PortalAPI.Protocol.GRP {
    public class Gate_TriggerInOutQuery : BaseMessage {
        public ReceivedInfo ReceivedMessage {
            get {
                byte[] buff = Decode.getRxMessageData(rxData);
                if (buff == null) return null;
                return new ReceivedInfo(buff);
            }
        }
        /// <summary>
        /// 查询信号器IO功能
        /// </summary>
        public Gate_TriggerInOutQuery() {

        }
        public class ReceivedInfo : Core.ReceivedInfo {
            /// <summary>
            /// IO功能方向
            /// </summary>
            public IODirectionParameter[] IODirectionParam {
                get {
                    IODirectionParameter[] param = null;
                    // Each byte from index 1 on gives one entry whose Direction is true when the
                    // byte is 0, the same inversion the config request uses, and IsConfig is left
                    // unset; a reply of one byte or less gives null, while {x, 0, 1} gives two
                    // entries, true then false.
                    if (buff.Length >= 2) {
                        param = new IODirectionParameter[buff.Length - 1];
                        for (int i = 1; i < buff.Length; i++) {
                            param[i-1] = new IODirectionParameter();
                            param[i-1].Direction = buff[i] == 0;
                        }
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
