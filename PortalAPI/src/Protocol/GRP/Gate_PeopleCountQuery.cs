/*
 * Sends a parameterless people-count query and turns the reply into a
 * Gate_PeopleCountQueryParameter. The reply is read as three 4-byte values and a display byte. A
 * payload that is too short yields null.
 */
using PortalAPI.EntityClass;

namespace PortalAPI.Protocol.GRP
{
    public class Gate_PeopleCountQuery:BaseMessage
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

        public Gate_PeopleCountQuery()
        {

        }

        public class ReceivedInfo : Core.ReceivedInfo
        {
            public Gate_PeopleCountQueryParameter Gate_PeopleCountParam
            {

                get
                {
                    Gate_PeopleCountQueryParameter result = null;
                    // At least 14 bytes are needed. Offset 0 is not read, the values are decoded
                    // by Util.BytesToInt32 at offsets 1, 5 and 9, and the display mode sits at
                    // offset 13.
                    if (buff.Length >= 14)
                    {
                        result = new Gate_PeopleCountQueryParameter();
                        result.Inter = Util.BytesToInt32(buff, 1);
                        result.In = Util.BytesToInt32(buff, 5);
                        result.Out = Util.BytesToInt32(buff, 9);
                        result.DisplayMode = buff[13];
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
