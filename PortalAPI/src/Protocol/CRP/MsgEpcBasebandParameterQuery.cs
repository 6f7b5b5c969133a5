/*
 * Sends a query with no body bytes and decodes the reply as four fixed-position bytes:
 * BasebandRate, Q, Session and Flag.
 */
using System.Collections.Generic;
using PortalAPI.EntityClass;

namespace PortalAPI.Protocol.CRP
{
    public class MsgEpcBasebandParameterQuery : BaseMessage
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

        public MsgEpcBasebandParameterQuery()
        {

        }

        public class ReceivedInfo : Core.ReceivedInfo
        {
            public ReceivedInfo(byte[] buff)
                : base(buff)
            {
            }

            public Dictionary<PortalAPI.EntityClass.EpcBasebandParam, byte> ParamList
            {
                get
                {
                    // A fresh dictionary is returned on each read. A reply shorter than four bytes
                    // leaves it with no entries, and bytes after index 3 are ignored.
                    Dictionary<PortalAPI.EntityClass.EpcBasebandParam, byte> ret = new Dictionary<PortalAPI.EntityClass.EpcBasebandParam, byte>();
                    if (buff.Length >= (4))
                    {
                        // Positions are fixed here, unlike the config message's code/value pairs.
                        // A buff of [a, b, c, d] maps to BasebandRate a, Q b, Session c and Flag
                        // d.
                        ret.Add(PortalAPI.EntityClass.EpcBasebandParam.BasebandRate, buff[0]);
                        ret.Add(PortalAPI.EntityClass.EpcBasebandParam.Q, buff[1]);
                        ret.Add(PortalAPI.EntityClass.EpcBasebandParam.Session, buff[2]);
                        ret.Add(PortalAPI.EntityClass.EpcBasebandParam.Flag, buff[3]);
                    }

                    return ret;
                }
            }
        }
    }
}
