/*
 * Starts with a zeroed two-byte body and decodes two flags from it through ReceivedInfo. Byte 0
 * gives Result and byte 1 gives IsEnable, each true only when the byte equals 0x01.
 */
using PortalAPI.Core;

namespace PortalAPI.Protocol.RRP
{
    public class MsgEpcTidInventoryQuery : BaseMessage
    {
        public MsgEpcTidInventoryQuery()
        {
            msgBody = new byte[2];
        }

        public ReceivedInfo ReceivedMessage
        {
            get
            {
                if (msgBody == null)
                    return null;
                else
                    return new ReceivedInfo(msgBody);
            }
        }

        public class ReceivedInfo : PortalAPI.Core.ReceivedInfo
        {
            public bool Result
            {
                get
                {
                    bool result = false;
                    if (buff.Length >= 1)
                        result = buff[0] == 0x01;
                    return result;
                }
            }

            public bool IsEnable
            {
                get
                {
                    bool result = false;
                    // IsEnable needs at least two bytes, so a one-byte body gives false even if
                    // byte 0 is 0x01. A value such as 0x02 also reads as false.
                    if (buff.Length >= 2)
                        result = buff[1] == 0x01;
                    return result;
                }
            }

            public ReceivedInfo(byte[] buff)
                : base(buff)
            {
            }
        }
    }
}
