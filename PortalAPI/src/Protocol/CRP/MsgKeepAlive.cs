/*
 * Carries a keep-alive serial number as four big-endian bytes, and decodes the same layout from
 * the reply's buffer. The parameterless constructor sets no body.
 */
namespace PortalAPI.Protocol.CRP
{
    public class MsgKeepAlive : BaseMessage
    {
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

        public MsgKeepAlive()
        {

        }

        public MsgKeepAlive(int msgSerialNumber)
        {
            msgBody = new byte[4];
            // The top byte needs no mask because the cast to byte keeps only the low eight bits.
            // 258 becomes 00 00 01 02, and -1 becomes FF FF FF FF.
            msgBody[0] = (byte)(msgSerialNumber >> 24);
            msgBody[1] = (byte)((msgSerialNumber >> 16) & 0xFF);
            msgBody[2] = (byte)((msgSerialNumber >> 8) & 0xFF);
            msgBody[3] = (byte)((msgSerialNumber >> 0) & 0xFF);
        }

        public class ReceivedInfo : Core.ReceivedInfo
        {
            public ReceivedInfo(byte[] buff)
                : base(buff)
            {
            }

            public int MsgSerialNumber
            {
                get
                {
                    int ret = 0;
                    if (buff.Length >= 4)
                    {
                        // The bytes recombine into an int, so FF FF FF FF reads back as -1 and
                        // values round-trip with the constructor. Fewer than four bytes give 0.
                        ret = ((int)(buff[0]) << 24) + ((int)(buff[1]) << 16) + ((int)(buff[2]) << 8) + (int)(buff[3]);
                    }

                    return ret;
                }
            }
        }
    }
}
