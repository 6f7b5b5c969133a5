/*
 * Sends a two-byte request holding an antenna number and a frequency value, and reads a single
 * result byte from the reply. It has no StatusCode override.
 */
using System;

namespace PortalAPI.Protocol.CRP
{
    public class MsgCarrierWave : BaseMessage
    {
        public MsgCarrierWave(UInt32 ant,Byte freq)
        {
            msgBody = new byte[2];
            // Both arguments are cut to their low byte, so an ant of 257 is sent as 1.
            msgBody[0] = (byte)ant;
            msgBody[1] = (byte)freq;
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
                    // Needs at least one byte in buff. The byte is widened to UInt16.
                    return buff[0];
                }
            }
        }
    }
}
