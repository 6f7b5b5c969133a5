/*
 * Encodes a serial baud rate as a one-byte code for a configuration request, and reads the reply's
 * first byte as the result. StatusCode returns Timeout while rxData is null, and otherwise Success
 * for result 0 and Failed for any other value. MsgComParamQuery decodes the same code table back
 * into BaudRate values.
 */
namespace PortalAPI.Protocol.CRP
{
    public class MsgComParamConfig : BaseMessage
    {
        /// <summary>
        /// The setter's value is replaced whenever the getter runs with rxData present.
        /// </summary>
        public override MsgStatusCode StatusCode
        {
            get
            {
                if (rxData == null)
                {
                    return MsgStatusCode.Timeout;
                }
                else
                {
                    if (ReceivedMessage.ConfigResult == 0)
                    {
                        statusCode = MsgStatusCode.Success;
                    }
                    else
                    {
                        statusCode = MsgStatusCode.Failed;
                    }

                    return statusCode;
                }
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

        public MsgComParamConfig(BaudRate baudRate)
        {
            msgBody = new byte[1];

            // Codes run from 0 for R9600 to 4 for R460800. MsgComParamQuery decodes the same
            // table, so both sides must change together for values to round-trip.
            switch (baudRate)
            {
                case BaudRate.R9600:
                    {
                        msgBody[0] = 0;
                        break;
                    }
                case BaudRate.R19200:
                    {
                        msgBody[0] = 1;
                        break;
                    }
                case BaudRate.R115200:
                    {
                        msgBody[0] = 2;
                        break;
                    }
                case BaudRate.R230400:
                    {
                        msgBody[0] = 3;
                        break;
                    }
                case BaudRate.R460800:
                    {
                        msgBody[0] = 4;
                        break;
                    }
                // Any BaudRate outside the five listed falls back to code 2, the same code that
                // R115200 produces.
                default:
                    {
                        msgBody[0] = 2;
                        break;
                    }
            }
        }

        public class ReceivedInfo : Core.ReceivedInfo
        {
            public ReceivedInfo(byte[] buff)
                : base(buff)
            {
            }

            public byte ConfigResult
            {
                get
                {
                    byte ret = 0;
                    // An empty reply reads as 0, which StatusCode treats as Success.
                    if (buff.Length >= 1)
                    {
                        ret = buff[0];
                    }

                    return ret;
                }
            }
        }
    }
}
