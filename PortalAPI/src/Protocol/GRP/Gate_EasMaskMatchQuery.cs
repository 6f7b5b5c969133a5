/*
 * Asks for one numbered EAS match filter and decodes the reply into an EasMatchParameter. Each
 * field is filled only if the payload is long enough to hold it, so a short reply gives a partly
 * filled object rather than null.
 */
using System;
using PortalAPI.Core;

namespace PortalAPI.Protocol.GRP
{
    public class Gate_EasMaskMatchQuery : BaseMessage
    {
        /// <summary>
        /// EAS标签匹配查询指令
        /// </summary>
        /// <param name="index">匹配号</param>
        public Gate_EasMaskMatchQuery(byte index)
        {
            // The body is the one-byte match number.
            this.msgBody = new byte[] { index };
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
        /// EAS标签匹配查询指令命令响应
        /// </summary>
        public class ReceivedInfo : PortalAPI.Core.ReceivedInfo
        {
            public ReceivedInfo(byte[] buff)
                : base(buff)
            {
            }
            public PortalAPI.EntityClass.EasMatchParameter EasMatchParam
            {
                get
                {
                    EntityClass.EasMatchParameter easMatchParam = null;
                    // An object is returned for any non-null payload, even an empty one, and
                    // fields that are not set keep their defaults.
                    if (buff != null)
                    {
                        easMatchParam = new PortalAPI.EntityClass.EasMatchParameter();
                        if (this.buff.Length >= 2)
                            easMatchParam.NO = buff[1];
                        if (this.buff.Length >= 3)
                            easMatchParam.Enabled = buff[2] != 0;
                        // EPC and Mask need all 35 bytes: index 0, NO, the enable flag, then 16
                        // bytes each at indexes 3 and 19. They are copied into the arrays the new
                        // object already holds, not into new ones.
                        if (this.buff.Length >= 35)
                        {
                            Array.Copy(buff, 3, easMatchParam.EPC, 0, 16);
                            Array.Copy(buff, 19, easMatchParam.Mask, 0, 16);
                        }
                    }
                    return easMatchParam;
                }
            }
        }
    }
}
