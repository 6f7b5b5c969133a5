/*
 * Encodes a DateTime as seconds and microseconds since the 1970 epoch into an eight-byte gate
 * clock-setting command, and reads a one-byte result from the reply.
 */
using System;
using PortalAPI.Core;

namespace PortalAPI.Protocol.GRP
{
    public class Gate_CtrbUtcTimeConfig:BaseMessage
    {
        /// <summary>
        /// gate设置UTC时间指令
        /// </summary>
        /// <param name="utc">UTC时间</param>
        public Gate_CtrbUtcTimeConfig(DateTime utc)
        {
            this.msgBody = new byte[8];
            // The epoch DateTime has an unspecified kind and Subtract ignores kind, so utc is
            // taken as already being UTC and is not converted.
            double totalms = (double)utc.Subtract(new DateTime(1970, 1, 1)).TotalMilliseconds;
            // Whole seconds go into bytes 0 to 3, and the leftover milliseconds, scaled to
            // microseconds, go into bytes 4 to 7, both big-endian. For example, 1500 ms after the
            // epoch gives s = 1 and us = 500000.
            int s = (int)(totalms / 1000);
            int us = ((int)(totalms % 1000)) * 1000;
            this.msgBody[0] = (byte)((s >> 24) & 0xFF);
            this.msgBody[1] = (byte)((s >> 16) & 0xFF); ; 
            this.msgBody[2] = (byte)((s >> 8) & 0xFF);
            this.msgBody[3] = (byte)((s) & 0xFF);
            this.msgBody[4] = (byte)((us >> 24) & 0xFF);
            this.msgBody[5] = (byte)((us >> 16) & 0xFF); ; 
            this.msgBody[6] = (byte)((us >> 8) & 0xFF);
            this.msgBody[7] = (byte)((us) & 0xFF);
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
        /// Gate_CtrbUtcTimeConfig命令响应
        /// Gate返回RF_READER_RSP_CTRB_UTC_TIME_CONFIG命令。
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
