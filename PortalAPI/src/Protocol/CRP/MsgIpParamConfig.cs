/*
 * Sends IP settings as the bytes produced by IpParameter.getData, and reads the reply's first byte
 * as the result. StatusCode reports Timeout while rxData is null, and otherwise Success for a zero
 * result and Failed for any other value. A reply with no bytes reads as zero.
 */
using PortalAPI.EntityClass;
namespace PortalAPI.Protocol.CRP
{
    public class MsgIpParamConfig : BaseMessage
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

        public MsgIpParamConfig(IpParameter ipParam)
        {
            // IpParameter.getData alone defines the body layout. MsgIpParamQuery passes replies to
            // IpParameter.setData.
            msgBody = ipParam.getData();   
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
