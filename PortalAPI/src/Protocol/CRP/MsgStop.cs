/*
 * Builds a stop command with no body, clears isReturn, and reads a one-byte result code.
 * StatusCode reports Timeout while rxData is null and otherwise maps 0 to Success and other values
 * to Failed.
 */
using PortalAPI.Core;

namespace PortalAPI.Protocol.CRP
{
    public class MsgStop : BaseMessage
    {
        public override MsgStatusCode StatusCode
        {
            get
            {
                // The getter never returns a value assigned through the setter: it returns
                // Timeout, or it recomputes the status from the reply.
                if (rxData == null)
                    return MsgStatusCode.Timeout;
                else
                {
                    if (ReceivedMessage.ConfigResult == 0)
                        statusCode = MsgStatusCode.Success;
                    else
                        statusCode = MsgStatusCode.Failed;
                    return statusCode;
                }
            }
            set { statusCode = value; }
        }
        public MsgStop.ReceivedInfo ReceivedMessage
        {
            get
            {
                if (msgBody == null)
                    return null;
                else
                    return new MsgStop.ReceivedInfo(msgBody);
            }
        }
        public MsgStop() : base() { isReturn = false; }
        public class ReceivedInfo : PortalAPI.Core.ReceivedInfo
        {
            public byte ConfigResult
            {
                get
                {
                    byte result = 0;
                    // An empty reply reads as 0 and so counts as success.
                    if (buff.Length < 1)
                        return result;
                    result = buff[0];
                    return result;
                }
            }
            public ReceivedInfo(byte[] buff)
                : base(buff) { }
        }
    }
}
