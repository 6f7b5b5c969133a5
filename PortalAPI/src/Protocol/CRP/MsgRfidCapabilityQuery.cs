/*
 * Sends a body-less query and decodes the reply: one byte each for minimum power, maximum power
 * and antenna count, then two length-prefixed byte lists. The first list's two-byte big-endian
 * length sits at offsets 3 and 4, so the second list's position depends on that length.
 */
using System;
using PortalAPI.Core;
using PortalAPI.EntityClass;

namespace PortalAPI.Protocol.CRP
{
    public class MsgRfidCapabilityQuery : BaseMessage
    {
        public MsgRfidCapabilityQuery.ReceivedInfo ReceivedMessage
        {
            get
            {
                if (msgBody == null)
                    return null;
                else
                    return new MsgRfidCapabilityQuery.ReceivedInfo(msgBody);
            }
        }
        public MsgRfidCapabilityQuery() { }

        public class ReceivedInfo : PortalAPI.Core.ReceivedInfo
        {
            /// <summary>
            /// Each of the three single-byte properties returns 0 when the buffer does not reach
            /// its offset.
            /// </summary>
            public byte MinPower
            {
                get
                {
                    byte result = 0;
                    if (buff.Length < 1)
                        return result;
                    result = buff[0];
                    return result;
                }
            }
            public byte MaxPower
            {
                get
                {
                    byte result = 0;
                    if (buff.Length < 2)
                        return result;
                    result = buff[1];
                    return result;
                }
            }
            public byte AntennaCount
            {
                get
                {
                    byte result = 0;
                    if (buff.Length < 3)
                        return result;
                    result = buff[2];
                    return result;
                }
            }
            public byte[] FreqList
            {
                get
                {
                    byte[] result = null;
                    if (buff.Length < 5)
                        return result;
                    // The array is allocated before the length check. A truncated buffer therefore
                    // returns an all-zero array of the declared length rather than null; only a
                    // buffer under 5 bytes gives null.
                    int len = ((byte)buff[3] << 8) + buff[4];
                    result = new byte[len];
                    if (buff.Length < len + 5)
                        return result;
                    Array.Copy(buff, 5, result, 0, len);
                    return result;
                }
            }
            public byte[] RfidProtocolList
            {
                get
                {
                    byte[] result = null;
                    if (buff.Length < 5)
                        return result;
                    int len = ((byte)buff[3] << 8) + buff[4];
                    result = new byte[len];
                    if (buff.Length < len + 7)
                        return result;
                    // The second length follows the first list. With a first length of 2, it is
                    // read from offsets 7 and 8 and its data starts at offset 9.
                    int len2 = ((byte)buff[len + 5] << 8) + buff[len + 6];
                    result = new byte[len2];
                    // A buffer that fails this check returns a zero-filled array of len2; one that
                    // failed the earlier check returns a zero-filled array of the first list's
                    // length.
                    if (buff.Length < len2 + len + 7)
                        return result;
                    Array.Copy(buff,len+7, result, 0, len2);
                    return result;
                }
            }
            public ReceivedInfo(byte[] buff)
                : base(buff) { }
        }
    }
}
