/*
 * Sends a request that sets no body of its own; its reply type wraps the decoded data but exposes
 * no fields, so callers can only check whether ReceivedMessage is null.
 */
using PortalAPI.Core;
using PortalAPI.EntityClass;
namespace PortalAPI.Protocol.GRP {
    /// <summary>
    /// 天线切换结束
    /// </summary>
    public class CMD_SwitchAngleEnd : BaseMessage {
        public CMD_SwitchAngleEnd() {
        }

        public ReceivedInfo ReceivedMessage {
            get {
                byte[] buff = Decode.getRxMessageData(rxData);
                if (buff == null) return null;
                return new ReceivedInfo(buff);
            }
        }

        public class ReceivedInfo : Core.ReceivedInfo {
            public ReceivedInfo(byte[] buff) : base(buff) {
            }
        }
    }
}
