/*
 * Serializes a 32-bit serial number as four big-endian body bytes and reads it back from a reply
 * the same way. The parameterless constructor sets no body itself, and ReceivedMessage returns
 * null whenever msgBody is null.
 */
using PortalAPI.Core;
using PortalAPI.EntityClass;

namespace PortalAPI.Protocol.CRP
{
    public class MsgRxdKeepAlive : BaseMessage
    {
        public MsgRxdKeepAlive.ReceivedInfo ReceivedMessage
        {
            get
            {
                if (msgBody == null)
                    return null;
                else
                    return new MsgRxdKeepAlive.ReceivedInfo(msgBody);
            }
        }
        public MsgRxdKeepAlive() : base() { }
        public MsgRxdKeepAlive(int msgSerialNumber)
        {
            msgBody = new byte[4];
            // For example, 0x01020304 becomes 01 02 03 04. The >> 24 needs no mask because the
            // cast to byte keeps only the low eight bits.
            msgBody[0] = (byte)(msgSerialNumber >> 24);
            msgBody[1] = (byte)((msgSerialNumber >> 16) & 0xff);
            msgBody[2] = (byte)((msgSerialNumber >> 8) & 0xff);
            msgBody[3] = (byte)(msgSerialNumber & 0xff);
        }

        public class ReceivedInfo : PortalAPI.Core.ReceivedInfo
        {
            public int MsgSerialNumber
            {
                get
                {
                    int result = 0;
                    // A buffer of fewer than four bytes reads as serial number 0.
                    if (buff.Length < 4)
                        return result;
                    result = (buff[0] << 24) + (buff[1] << 16) + (buff[2] << 8) + buff[3];
                    return result;
                }
            }
            public ReceivedInfo(byte[] buff)
                : base(buff) { }
        }
    }
}
