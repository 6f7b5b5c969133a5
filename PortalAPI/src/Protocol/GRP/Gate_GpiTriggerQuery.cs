/*
 * Asks for the trigger settings of one GPI port and decodes the reply into a
 * Gate_GpiTriggerParameter, the same type that Gate_GpiTriggerConfig sends.
 */
using PortalAPI.EntityClass;
using PortalAPI.Core;

namespace PortalAPI.Protocol.GRP
{
    /// <summary>
    /// Gate_GpiTriggerQuery指令
    /// </summary>
    public class Gate_GpiTriggerQuery : BaseMessage
    {
        /// <summary>
        /// Gate_GpiTriggerQuery指令
        /// </summary>
        /// <param name="port">端口号</param>
        public Gate_GpiTriggerQuery(byte port)
        {
            // The body is the single port byte.
            this.msgBody = new byte[] { port };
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
        /// ReceivedInfo
        /// </summary>
        public class ReceivedInfo : PortalAPI.Core.ReceivedInfo
        {
            public ReceivedInfo(byte[] buff)
                : base(buff)
            {
            }

            /// <summary>
            /// Gate_GpoTriggerParameter
            /// </summary>
            public Gate_GpiTriggerParameter Gate_GpoTriggerParam
            {
                get
                {
                    Gate_GpiTriggerParameter gpoTriggerParameter = null;
                    // Six bytes are needed: index 0, then Port, Start, Stop and a big-endian
                    // Delay. A shorter reply gives null.
                    if (this.buff.Length >= 6)
                    {
                        gpoTriggerParameter = new Gate_GpiTriggerParameter();
                        gpoTriggerParameter.Port = this.buff[1];
                        gpoTriggerParameter.Start = this.buff[2];
                        gpoTriggerParameter.Stop = this.buff[3];
                        // Indexes 4 and 5 are combined high byte first, so 0x01, 0x2C gives 300.
                        gpoTriggerParameter.Delay = (ushort)((this.buff[4] << 8) + this.buff[5]);
                    }
                    return gpoTriggerParameter;
                }
            }
        }
    }
}
