/*
 * Encodes one numbered EAS match filter, with its enable flag, EPC and mask, into a fixed 34-byte
 * command body, and reads a one-byte result from the reply.
 */
using System;
using PortalAPI.EntityClass;
using PortalAPI.Core;

namespace PortalAPI.Protocol.GRP
{
    public class Gate_EasMaskMatchConfig : BaseMessage
    {
        /// <summary>
        /// EAS标签过滤匹配配置指令
        /// </summary>
        /// <param name="param">EAS过滤匹配参数</param>
        public Gate_EasMaskMatchConfig(EasMatchParameter param)
        {
            // The layout is NO at 0, the enable flag at 1, the EPC in 2 to 17 and the Mask in 18
            // to 33. Gate_EasMaskMatchQuery reads the same fields one byte later.
            this.msgBody = new byte[2 + 16 * 2];
            this.msgBody[0] = param.NO;
            this.msgBody[1] = (byte)(param.Enabled ? 1 : 0);
            int off = 2;
            // EPC and Mask must not be null, and each must fit its 16-byte slot. A shorter EPC
            // leaves the rest of its slot zero, and the Mask still starts at index 18 because off
            // moves forward by 16, not by the EPC length.
            Array.Copy(param.EPC, 0, this.msgBody, off, param.EPC.Length);
            off += 16;
            Array.Copy(param.Mask, 0, this.msgBody, off, param.Mask.Length);
            off += param.Mask.Length;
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
        /// EAS标签过滤匹配配置指令命令响应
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
