/*
 * Builds an EAS configuration command whose body layout depends on EasParameter.Mode, and reads a
 * one-byte result from the reply. Every mode handled here starts the body with Mode and then Time.
 * Only mode 1 adds data from the caller after them.
 */
using System;
using PortalAPI.EntityClass;
using PortalAPI.Core;

namespace PortalAPI.Protocol.GRP
{
    public class Gate_EasConfig : BaseMessage
    {
        /// <summary>
        /// EAS配置指令
        /// </summary>
        /// <param name="param">EAS参数</param>
        public Gate_EasConfig(EasParameter param)
        {
            // Modes other than 1, 2, 18, 19 and 20 match no case and leave msgBody unassigned
            // here.
            switch (param.Mode)
            {
                case 2:
                    // Mode 2 sends 26 bytes: Mode, Time and 24 bytes left at zero.
                    this.msgBody = new byte[2 + 24];
                    this.msgBody[0] = param.Mode;
                    this.msgBody[1] = param.Time;
                    break;
                case 1:
                    // Mode 1 sizes the body to fit its contents. With a 12-byte EPC and a 12-byte
                    // Mask the body is 26 bytes, with the EPC at index 2 and the Mask at 14. A
                    // null EPC or Mask is left out and the next part moves up.
                    int len = 2;
                    if (param.EPC != null) len += param.EPC.Length;
                    if (param.Mask != null) len += param.Mask.Length;
                    this.msgBody = new byte[len];
                    int off = 0;
                    this.msgBody[off] = param.Mode; off++;
                    this.msgBody[off] = param.Time; off++;
                    if (param.EPC != null)
                    {
                        Array.Copy(param.EPC, 0, this.msgBody, off, param.EPC.Length);
                        off += param.EPC.Length;
                    }
                    if (param.Mask != null)
                    {
                        Array.Copy(param.Mask, 0, this.msgBody, off, param.Mask.Length);
                        off += param.Mask.Length;
                    }
                    break;
                case 18:
                case 19:
                case 20:
                    // Modes 18 to 20 send only Mode and Time.
                    this.msgBody = new byte[2 + 0];
                    this.msgBody[0] = param.Mode;
                    this.msgBody[1] = param.Time;
                    break;
            }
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
        /// EAS配置指令命令响应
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
                    if (this.buff.Length >= 1)
                        result = this.buff[0];
                    return result;
                }
            }
        }
    }
}
