/*
 * Sends a body-less query and decodes the reply as consecutive key/value byte pairs into a
 * dictionary, the inverse of the layout MsgPowerConfig builds.
 */
using System.Collections.Generic;
using PortalAPI.Core;

namespace PortalAPI.Protocol.CRP
{
    public class MsgPowerQuery : BaseMessage
    {
        public MsgPowerQuery.ReceivedInfo ReceivedMessage
        {
            get
            {
                if (msgBody == null)
                    return null;
                else
                    return new MsgPowerQuery.ReceivedInfo(msgBody);
            }
        }
        public MsgPowerQuery() { }
        public class ReceivedInfo : PortalAPI.Core.ReceivedInfo
        {
            public Dictionary<byte, byte> PowerList
            {
                get
                {
                    Dictionary<byte, byte> list = new Dictionary<byte, byte>();
                    // The loop stops before an unpaired trailing byte, so 01 1E 02 yields only
                    // {1:30}; a repeated key byte makes Dictionary.Add throw.
                    for (int k = 0; k + 1 < buff.Length; k += 2)
                        list.Add(buff[k], buff[k + 1]);
                    return list;
                }
            }
            public ReceivedInfo(byte[] buff)
                : base(buff) { }
        }
    }
}
