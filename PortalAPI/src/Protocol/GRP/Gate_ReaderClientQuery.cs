/*
 * Sends a parameterless reader-client query and turns the reply into a Gate_ReaderClientParameter.
 * The reply carries either the enable flag alone or the flag with an IP address and port. Offset 0
 * is not read.
 */
using PortalAPI.EntityClass;

namespace PortalAPI.Protocol.GRP
{
    public class Gate_ReaderClientQuery:BaseMessage
    {
        public ReceivedInfo ReceivedMessage
        {
            get
            {
                byte[] data = Decode.getRxMessageData(this.rxData);
                if (data == null)
                {
                    return null;
                }
                else
                {
                    return new ReceivedInfo(data);
                }

            }
        }

        public Gate_ReaderClientQuery()
        {

        }

        public class ReceivedInfo : Core.ReceivedInfo
        {
            public Gate_ReaderClientParameter Gate_ReaderClientParam
            {

                get
                {
                    Gate_ReaderClientParameter result = null;
                    // A 2-byte payload fills only IsEnable. A payload of 8 or more bytes also
                    // fills IP and port. Lengths 0, 1 and 3 to 7 give null. Only 0x01 counts as
                    // enabled.
                    if (buff.Length == 2)
                    {
                        result = new Gate_ReaderClientParameter();
                        result.IsEnable = (buff[1]==0x01);
                    }
                    else if (buff.Length >= 8)
                    {
                        result = new Gate_ReaderClientParameter();
                        result.IsEnable = (buff[1] == 0x01);
                        result.IP = (buff[2].ToString()) + "." + (buff[3].ToString()) + "." + (buff[4].ToString()) + "." + (buff[5].ToString());
                        // The port is big-endian, so bytes 0x13 0x88 give 5000.
                        result.Port = (ushort)((buff[6] << 8) + buff[7]);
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
