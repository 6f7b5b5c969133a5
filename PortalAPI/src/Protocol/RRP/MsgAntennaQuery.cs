/*
 * Reads a 16-bit antenna value from the message body through the nested ReceivedInfo; no request
 * body is set in this class.
 */
using PortalAPI.Core;

namespace PortalAPI.Protocol.RRP
{
    public class MsgAntennaQuery : BaseMessage
    {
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
            public ushort Antenna
            {
                get
                {
                    ushort result = 0;
                    if (buff.Length >= 2)
                    {
                        // Big-endian: bytes 0x01, 0x03 give 0x0103. A body shorter than two bytes
                        // yields 0. The "X2" log format prints at least two hex digits.
                        result = (ushort)((buff[0] << 8) + buff[1]);
                        Log.Debug("Antenna:" + result.ToString("X2"));
                    }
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
