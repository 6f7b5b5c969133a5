/*
 * Sends a one-byte body holding a port number and reads the device's result code from the first
 * byte of the decoded reply.
 */
using PortalAPI.Core;

namespace PortalAPI.Protocol.GRP
{
    class MsgSetReaderPortNum : BaseMessage
    {
        public MsgSetReaderPortNum(byte portnum)
        {
            msgBody = new byte[1] { portnum };
        }

        public ReceivedInfo ReceivedMessage
        {
            get
            {
                byte[] rev = Decode.getRxMessageData(rxData);
                // A null from the decoder becomes a null result, so callers check it before
                // reading ConfigResult.
                if (rev == null)
                    return null;
                else
                    return new ReceivedInfo(rev);
            }
        }

        public class ReceivedInfo : PortalAPI.Core.ReceivedInfo
        {
            public ReceivedInfo(byte[] buff)
                : base(buff)
            { }

            public byte ConfigResult
            {
                get
                {
                    byte ret = 0;
                    if (buff.Length >= 1)
                        ret = buff[0];
                    return ret;
                }
            }
        }
    }
}
