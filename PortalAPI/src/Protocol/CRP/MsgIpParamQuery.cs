/*
 * Sends a query with no body bytes and turns the whole reply buffer into an IpParameter through
 * IpParameter.setData.
 */
using PortalAPI.EntityClass;
namespace PortalAPI.Protocol.CRP
{
    public class MsgIpParamQuery : BaseMessage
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

        public MsgIpParamQuery()
        {

        }

        public class ReceivedInfo : Core.ReceivedInfo
        {
            public ReceivedInfo(byte[] buff)
                : base(buff)
            {
            }

            public IpParameter IpParam
            {
                get
                {
                    // A new IpParameter is created on every read.
                    IpParameter ret = new IpParameter();
                    ret.setData(buff);

                    return ret;
                }
            }
        }
    }
}
