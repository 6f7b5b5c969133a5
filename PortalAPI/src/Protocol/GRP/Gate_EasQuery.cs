/*
 * Sends an EAS status query with an empty body and decodes the reply into an EasParameter. What it
 * reads depends on the mode byte at index 1, following the layouts that Gate_EasConfig writes.
 */
using System;
using PortalAPI.EntityClass;
using PortalAPI.Core;

namespace PortalAPI.Protocol.GRP
{
    /// <summary>
    /// EAS查询指令
    /// </summary>
    public class Gate_EasQuery : BaseMessage
    {
        /// <summary>
        /// EAS状态查询指令
        /// </summary>
        public Gate_EasQuery()
        { }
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
        /// EAS响应指令
        /// </summary>
        public class ReceivedInfo : PortalAPI.Core.ReceivedInfo
        {
            public ReceivedInfo(byte[] buff)
                : base(buff)
            {
            }

            public EasParameter EasParam
            {
                get
                {
                    EasParameter easParam = null;
                    // A payload under two bytes has no mode byte and gives null.
                    if (this.buff.Length >= 2)
                    {
                        easParam = new EasParameter();
                        // For modes other than 2, Time is read if present, and EPC and Mask are
                        // read only for mode 1 with at least 35 bytes. For example, a 20-byte mode
                        // 1 reply gives Mode and Time but leaves EPC and Mask unset.
                        if (this.buff[1] != 2)
                        {
                            if (buff != null)
                            {
                                if (this.buff.Length >= 2)
                                    easParam.Mode = buff[1];
                                if (this.buff.Length >= 3)
                                    easParam.Time = buff[2];
                                if (this.buff[1] == 1 && this.buff.Length >= 35)
                                {
                                    // New 16-byte arrays are allocated here, unlike
                                    // Gate_EasMaskMatchQuery, which copies into existing ones.
                                    easParam.EPC = new byte[16];
                                    Array.Copy(buff, 3, easParam.EPC, 0, 16);

                                    easParam.Mask = new byte[16];
                                    Array.Copy(buff, 19, easParam.Mask, 0, 16);
                                }
                            }
                        }
                        else
                        {
                            // Mode 2 returns only Mode and Time, even though Gate_EasConfig sends
                            // 24 extra bytes in that mode.
                            easParam.Mode = buff[1];
                            if (this.buff.Length >= 3)
                                easParam.Time = buff[2];
                        }
                    }
                    return easParam;
                }
            }
        }
    }
}
