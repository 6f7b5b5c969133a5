/*
 * Encodes gate inventory settings from a GateInventoryModeParameter into a five- or seven-byte
 * command body, and reads a one-byte result from the reply. The two lengths match the two reply
 * lengths that Gate_InventoryModeQuery recognises, and ParamType picks between them.
 */
using System;
using PortalAPI.EntityClass;
using PortalAPI.Core;
namespace PortalAPI.Protocol.GRP
{
    /// <summary>
    /// gate设置盘存模式指令
    /// </summary>
    public class Gate_InventoryModeConfig : BaseMessage
    {
        public Gate_InventoryModeConfig(GateInventoryModeParameter param)
        {
            // ParamType 1 sends Address, Mode, Session, Target and Repeat. ParamType 2 adds Q and
            // BandRate at indexes 5 and 6. Any other ParamType assigns no msgBody here.
            if (param.ParamType == 1)
            {
                this.msgBody = new byte[5];
                this.msgBody[0] = param.Address;
                this.msgBody[1] = param.Mode;
                this.msgBody[2] = param.Session;
                this.msgBody[3] = param.Target;
                this.msgBody[4] = param.Repeat;
            }
            else if (param.ParamType == 2)
            {
                this.msgBody = new byte[7];
                this.msgBody[0] = param.Address;
                this.msgBody[1] = param.Mode;
                this.msgBody[2] = param.Session;
                this.msgBody[3] = param.Target;
                this.msgBody[4] = param.Repeat;
                this.msgBody[5] = param.Q;
                this.msgBody[6] = param.BandRate;
            }
        }
        /// <summary>
        /// This overload always builds the seven-byte layout whatever ParamType is, so Q and
        /// BandRate are sent even when the parameter was read back as type 1.
        /// </summary>
        public Gate_InventoryModeConfig(GateInventoryModeParameter param, byte ConfigType)
        {
            this.msgBody = new byte[7];
            this.msgBody[0] = param.Address;
            this.msgBody[1] = param.Mode;
            this.msgBody[2] = param.Session;
            this.msgBody[3] = param.Target;
            this.msgBody[4] = param.Repeat;
            this.msgBody[5] = param.Q;
            this.msgBody[6] = param.BandRate;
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
        /// Gate_InventoryModeConfig命令响应
        /// </summary>
        public class ReceivedInfo : PortalAPI.Core.ReceivedInfo
        {
            public ReceivedInfo(byte[] buff)
                : base(buff)
            {
            }
            public Byte ConfigResult
            {
                get
                {
                    byte result = 0;
                    // An empty payload gives 0.
                    if (this.buff.Length >= 1)
                        result = this.buff[0];
                    return result;
                }
            }
        }
    }
}
