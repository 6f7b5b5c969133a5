/*
 * Sends a module-type query with an empty body and converts the reply to a ProtocolVersion.
 */
using PortalAPI.Core;

namespace PortalAPI.Protocol.GRP
{
    /// <summary>
    /// Gate_CtrbModuleTypeQuery指令
    /// </summary>
    public class Gate_CtrbModuleTypeQuery : BaseMessage
    {
        public Gate_CtrbModuleTypeQuery()
        {
        }

        public ReceivedInfo ReceivedMessage
        {
            get
            {
                byte[] buff = Decode.getRxMessageData(this.rxData);
                if (buff == null) return null;
                return new ReceivedInfo(buff);
            }
        }
        /// <summary>
        /// Gate_CtrbModuleTypeQuery命令响应
        /// Gate返回RF_READER_RSP_CTRB_MODULE_TYPE_QUERY命令。
        /// </summary>
        public class ReceivedInfo : PortalAPI.Core.ReceivedInfo
        {
            public ReceivedInfo(byte[] buff)
                : base(buff)
            {
            }

            public ProtocolVersion Protocol
            {
                get
                {
                    ProtocolVersion lProtocol = ProtocolVersion.Unknown;
                    // Only a payload of exactly two bytes is decoded. Any other length gives
                    // ProtocolVersion.Unknown.
                    if (this.buff.Length == 2)
                    {
                        // The byte is cast without a check, so a code that has no named
                        // ProtocolVersion member still comes back as that number rather than as
                        // Unknown.
                        lProtocol = (ProtocolVersion)this.buff[1];
                    }
                    return lProtocol;
                }
            }
        }
    }
}
