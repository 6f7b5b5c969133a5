/*
 * Builds a one-byte request that selects an antenna, and reads the reply's first byte as the
 * configuration result. StatusCode reports Timeout until rxData is present, then gives Success or
 * Failed based on ReceivedMessage.ConfigResult.
 */
namespace PortalAPI.Protocol.CRP
{
    public class MsgAntennaConfig : BaseMessage
    {
        /// <summary>
        /// The getter writes its derived value into statusCode before returning it, so a value
        /// assigned through the setter is replaced whenever rxData is present.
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
                    // A new wrapper is built around the current msgBody on every access, so
                    // nothing from an earlier read is kept.
                    return new ReceivedInfo(msgBody);
                }
            }
        }

        public MsgAntennaConfig(byte antenna)
        {
            msgBody = new byte[] { antenna };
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
                    // An empty buffer yields 0 here, which StatusCode treats as Success.
                    byte ret = 0;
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
