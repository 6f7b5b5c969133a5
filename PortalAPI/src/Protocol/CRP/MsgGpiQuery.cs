/*
 * Sends a query with no body bytes and decodes the reply into a list of GPI port states, read as
 * consecutive port/level byte pairs.
 */
using System.Collections.Generic;
using PortalAPI.Protocol.CRP;
using PortalAPI.EntityClass;

namespace PortalAPI.Protocol.CRP
{
    public class MsgGpiQuery : BaseMessage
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

        public MsgGpiQuery()
        {

        }

        public class ReceivedInfo : Core.ReceivedInfo
        {
            public ReceivedInfo(byte[] buff)
                : base(buff)
            {
            }

            public List<GpioParameter> GpiParams
            {
                get
                {
                    List<GpioParameter> result = new List<GpioParameter>();
                    // The loop index is advanced a second time inside the initializer, so each
                    // pass consumes one pair. For example, [1, 0, 2, 1] yields port 0 with level
                    // 0, then port 1 with level 1.
                    for (int i = 0; i < buff.Length; i++)
                    {
                        // Port bytes on the wire are one-based and are shifted down by one to get
                        // the GpioPort value, the reverse of the +1 in MsgGpoConfig.
                        GpioParameter param = new GpioParameter
                        {
                            Port = (GpioParameter.GpioPort)(buff[i] - 1),
                            Level = (GpioParameter.GpioLevel)buff[++i]
                        };
                        result.Add(param);
                    }

                    return result;
                }
            }
        }
    }
}
