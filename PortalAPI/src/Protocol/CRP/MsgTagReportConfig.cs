/*
 * Builds a tag report configuration request from a delay and an RSSI value. Each value is written
 * as an id byte followed by the value itself. It reads the reply's first byte as Result.
 */
using System;

namespace PortalAPI.Protocol.CRP
{
    public class MsgTagReportConfig : BaseMessage
    {
        public MsgTagReportConfig(UInt16 timedelay,byte rssi)
        {
            // With timedelay 300 and rssi 60 the body is 01 01 2C 02 3C: id 01, the delay
            // big-endian, id 02, then rssi.
            if (timedelay >= 0 && rssi > 0)
            {
                msgBody = new byte[5];
                msgBody[0] = 0x01;
                msgBody[1] = (byte)((timedelay >> 8) & 0xFF);
                msgBody[2] = (byte)(timedelay & 0xFF);
                msgBody[3] = 0x02;
                msgBody[4] = rssi;
            }
            else if (timedelay >= 0)
            {
                // When rssi is 0 only the delay part is sent, so timedelay 300 gives 01 01 2C.
                msgBody = new byte[3];
                msgBody[0] = 0x01;
                msgBody[1] = (byte)((timedelay >> 8) & 0xFF);
                msgBody[2] = (byte)(timedelay & 0xFF);
            }
            else if (rssi > 0)
            {
                msgBody = new byte[2];
                msgBody[0] = 0x02;
                msgBody[1] = rssi;
            }
        }

        public ReceivedInfo ReceivedMessage
        {
            get
            {
                if (msgBody == null)
                {
                    return null;
                }
                else
                {
                    return new ReceivedInfo(msgBody);
                }
            }
        }

        public class ReceivedInfo : Core.ReceivedInfo
        {
            public ReceivedInfo(byte[] buff)
                : base(buff)
            {
            }

            public UInt16 Result
            {
                get
                {
                    // Needs at least one byte in the reply.
                    return (UInt16)buff[0];
                }
            }
        }
    }
}
