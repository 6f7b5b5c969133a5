/*
 * Sends a query with no body bytes and reads two single-byte values from the reply as Forward and
 * BackWord.
 */
using System;

namespace PortalAPI.Protocol.CRP
{
    public class MsgSWRQuery : BaseMessage
    {
        
        public MsgSWRQuery()
        {
            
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

        public class ReceivedInfo : Core.ReceivedInfo
        {
            public ReceivedInfo(byte[] buff)
                : base(buff)
            {
            }

            public UInt16 Forward
            {
                get
                {
                    // Needs at least one byte in the reply. Index 0 is widened to UInt16.
                    return buff[0];
                }
            }

            public UInt16 BackWord
            {
                get
                {
                    // Needs at least two bytes. Index 1 is widened to UInt16.
                    return buff[1];
                }
            }
        }
    }
}
