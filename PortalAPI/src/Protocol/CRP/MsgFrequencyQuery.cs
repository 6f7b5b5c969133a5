/*
 * Sends a query with no body bytes and decodes the reply into a FrequencyParameter. The first byte
 * sets the auto flag, and the bytes from index 3 onward become the frequency list.
 */
using System;

namespace PortalAPI.Protocol.CRP
{
    public class MsgFrequencyQuery : BaseMessage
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

        public MsgFrequencyQuery()
        {

        }

        public class ReceivedInfo : Core.ReceivedInfo
        {
            public ReceivedInfo(byte[] buff)
                : base(buff)
            {
            }

            public PortalAPI.EntityClass.FrequencyParameter FrequencyParam
            {
                get
                {
                    PortalAPI.EntityClass.FrequencyParameter ret = new PortalAPI.EntityClass.FrequencyParameter();

                    if (buff.Length >= 1)
                    {
                        // Only the value 01 means automatic. Any other first byte, including 00,
                        // leaves IsAutoSet false.
                        ret.IsAutoSet = (buff[0] == 0x01);
                    }

                    if (buff.Length > 1)
                    {
                        // The list is everything after the first three bytes, so an 8-byte reply
                        // yields a 5-byte list copied from buff[3..7].
                        ret.FrequencyList = new byte[(buff.Length - 3)];
                        Array.Copy(buff, 3, ret.FrequencyList, 0, ret.FrequencyList.Length);
                    }

                    return ret;
                }
            }
        }
    }
}
