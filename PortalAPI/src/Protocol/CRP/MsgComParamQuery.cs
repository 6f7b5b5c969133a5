/*
 * Sends a query with no body bytes and decodes the reply's first byte into a BaudRate, using the
 * code table that MsgComParamConfig writes. Unknown codes and missing data fall back to R115200.
 */
namespace PortalAPI.Protocol.CRP
{
    public class MsgComParamQuery : BaseMessage
    {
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

        public MsgComParamQuery()
        {

        }

        public class ReceivedInfo : Core.ReceivedInfo
        {
            public ReceivedInfo(byte[] buff)
                : base(buff)
            {
            }

            public BaudRate BaudRate
            {
                get
                {
                    // R115200 is returned when buff is null or empty, or when it holds a code
                    // above 4. For example, a first byte of 7 still yields R115200.
                    BaudRate ret = BaudRate.R115200;

                    if (buff != null && buff.Length >= 1)
                    {
                        // Only the first byte is read, so code 3 maps to R230400 whatever follows
                        // it.
                        switch (buff[0])
                        {
                            case 0:
                                {
                                    ret = BaudRate.R9600;
                                    break;
                                }

                            case 1:
                                {
                                    ret = BaudRate.R19200;
                                    break;
                                }

                            case 2:
                                {
                                    ret = BaudRate.R115200;
                                    break;
                                }

                            case 3:
                                {
                                    ret = BaudRate.R230400;
                                    break;
                                }

                            case 4:
                                {
                                    ret = BaudRate.R460800;
                                    break;
                                }

                        }
                    }

                    return ret;
                }
            }
        }
    }
}
