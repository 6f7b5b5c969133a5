/*
 * Asks for the inventory settings at one address and decodes the reply into a
 * GateInventoryModeParameter. It tags ParamType by the reply length, so the result can be passed
 * back to Gate_InventoryModeConfig.
 */
using PortalAPI.EntityClass;
using PortalAPI.Core;

namespace PortalAPI.Protocol.GRP
{
    /// <summary>
    /// gate读取盘存模式
    /// </summary>
    public class Gate_InventoryModeQuery : BaseMessage
    {
        public Gate_InventoryModeQuery()
        {
            // Without an argument the query targets address 0x01.
            this.msgBody = new byte[] { 0x01 };
        }
        public Gate_InventoryModeQuery(byte address)
        {
            this.msgBody = new byte[] { address };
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
        /// Gate_InventoryModeQuery命令响应
        /// </summary>
        public class ReceivedInfo : PortalAPI.Core.ReceivedInfo
        {
            public ReceivedInfo(byte[] buff)
                : base(buff)
            { }

            public GateInventoryModeParameter GateInventoryModeParam
            {
                get
                {
                    GateInventoryModeParameter mode = null;
                    // Exactly six bytes mean the short form: index 0, then Address, Mode, Session,
                    // Target and Repeat. It is tagged ParamType 1.
                    if (this.buff.Length == 6)
                    {
                        mode = new GateInventoryModeParameter();
                        mode.ParamType = 1;
                        mode.Address = this.buff[1];
                        mode.Mode = this.buff[2];
                        mode.Session = this.buff[3];
                        mode.Target = this.buff[4];
                        mode.Repeat = this.buff[5];
                    }
                    else if (this.buff.Length == 8)
                    {
                        // Exactly eight bytes mean the long form, which adds Q and BandRate at
                        // indexes 6 and 7. It is tagged ParamType 2.
                        mode = new GateInventoryModeParameter();
                        mode.ParamType = 2;
                        mode.Address = this.buff[1];
                        mode.Mode = this.buff[2];
                        mode.Session = this.buff[3];
                        mode.Target = this.buff[4];
                        mode.Repeat = this.buff[5];
                        mode.Q = this.buff[6];
                        mode.BandRate = this.buff[7];
                    }
                    // Any other length, such as seven, returns null.
                    return mode;
                }
            }
        }
    }
}
