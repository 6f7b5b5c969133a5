/*
 * Encodes a BaudRate choice as a one-byte code for the request body and maps the reply's first
 * byte to Success or Failed. The status getter returns Timeout while rxData is null. Otherwise it
 * builds a ReceivedInfo from the current msgBody and tests whether byte 0 is 0x01.
 */
using PortalAPI.Core;

namespace PortalAPI.Protocol.RRP
{
    public class MsgComParamConfig : BaseMessage
    {
        public MsgComParamConfig(BaudRate baudRate)
        {
            // The array starts zeroed, so any BaudRate value not listed in the switch leaves code
            // 0x00, the same code as R9600.
            msgBody = new byte[1];
            // Codes rise with speed from 0x00 for 9600 to 0x07 for 921600, though the cases are
            // not written in that order.
            switch (baudRate)
            {
                case BaudRate.R9600:
                    msgBody[0] = 0x00;
                    break;
                case BaudRate.R19200:
                    msgBody[0] = 0x01;
                    break;
                case BaudRate.R115200:
                    msgBody[0] = 0x04;
                    break;
                case BaudRate.R230400:
                    msgBody[0] = 0x05;
                    break;
                case BaudRate.R460800:
                    msgBody[0] = 0x06;
                    break;
                case BaudRate.R38400:
                    msgBody[0] = 0x02;
                    break;
                case BaudRate.R57600:
                    msgBody[0] = 0x03;
                    break;
                case BaudRate.R921600:
                    msgBody[0] = 0x07;
                    break;
                default:
                    break;
            }
        }

        public override MsgStatusCode StatusCode
        {
            get
            {
                if (rxData == null)
                    return MsgStatusCode.Timeout;
                if (ReceivedMessage.Result)
                    statusCode = MsgStatusCode.Success;
                else
                    statusCode = MsgStatusCode.Failed;
                return statusCode;
            }
            set
            {
                statusCode = value;
            }
        }

        public ReceivedInfo ReceivedMessage
        {
            get
            {
                // Returns null only when msgBody is null; each read builds a new wrapper.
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
                    // An empty body gives false rather than throwing.
                    if (buff.Length >= 1)
                        result = buff[0] == 0x01;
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
