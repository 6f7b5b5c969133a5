/*
 * Decodes a tag-read notification. Its body starts with a two-byte big-endian EPC length and the
 * EPC bytes, then two bytes this code skips, then an antenna byte, then a run of optional
 * type-tagged fields. EPC and Antenna are recomputed from buff on every read, while the
 * constructor parses the optional fields once into private fields that the remaining properties
 * expose. A field that fails its length check ends parsing, and anything stored before it is kept.
 */
using System;
using PortalAPI.Core;
using PortalAPI.EntityClass;

namespace PortalAPI.Protocol.CRP
{
    public class MsgRxdTagData : BaseMessageNotification
    {
        public MsgRxdTagData.ReceivedInfo ReceivedMessage
        {
            get
            {
                if (msgBody == null)
                    return null;
                else
                    return new MsgRxdTagData.ReceivedInfo(msgBody);
            }
        }
        public MsgRxdTagData() : base() { }

        public class ReceivedInfo : PortalAPI.Core.ReceivedInfo
        {
            /// <summary>
            /// These fields are filled by process; each stays null or 0 when its field is absent
            /// from the body.
            /// </summary>
            private byte[] rssi = null;
            private byte tagReadResult = 0;
            private byte[] tid = null;
            private byte[] user = null;
            private byte[] reserved = null;
            public byte[] EPC
            {
                get
                {
                    byte[] res = null;
                    if (buff.Length < 2)
                        return res;

                    int epcLen = (buff[0] << 8) + buff[1];
                    // A declared EPC length larger than the bytes that follow returns null rather
                    // than a partial EPC.
                    if (buff.Length < (epcLen + 2))
                        return res;

                    res = new byte[epcLen];
                    Array.Copy(buff, 2, res, 0, epcLen);
                    return res;
                }
            }
            public byte Antenna
            {
                get
                {
                    byte result = 0;
                    if (buff.Length < 2)
                        return result;

                    int epcLen = (buff[0] << 8) + buff[1];
                    // The antenna byte sits at offset epcLen + 4. With a 12-byte EPC, the EPC
                    // occupies offsets 2 to 13 and the antenna is at 16.
                    if (buff.Length < (5 + epcLen))
                        return result;
                    result = buff[epcLen + 4];
                    return result;
                }
            }
            public double RSSI
            {
                get
                {
                    if (rssi == null || rssi.Length == 0)
                        return double.NaN;
                    // The low three bits are a mantissa and the upper five an exponent. For
                    // example, byte 0x2A gives m = 2 and e = 5, so the result is 20 * log10(32 *
                    // 1.25) - 110, about -77.96.
                    int m = rssi[0] & 0x07;
                    int e = rssi[0] >> 3;
                    return 20 * Math.Log10(Math.Pow(2, e) * (1 + (m / Math.Pow(2, 3)))) - 110;
                }
            }
            public byte[] TID
            {
                get { return tid; }
                set { tid = value; }
            }

            public byte[] UserData
            {
                get { return user; }
                set { user = value; }
            }
            public byte TagReadResult
            {
                get { return tagReadResult; }
                set { tagReadResult = value; }
            }
            public byte[] Reserved
            {
                get { return reserved; }
                set { reserved = value; }
            }

            public ReceivedInfo(byte[] buff)
                : base(buff)
            {
                if (this.buff.Length < 2)
                    return;

                int epcLen = (this.buff[0] << 8) + this.buff[1];
                // Optional fields start at epcLen + 5, right after the antenna byte. Requiring
                // strictly more bytes than that guarantees process can read at least one type
                // byte.
                if (this.buff.Length <= (epcLen + 5))
                    return;

                process(epcLen + 5);
            }

            /// <summary>
            /// Walks type-value records starting at p. Type 0x01 carries one RSSI byte and 0x02 one
            /// read-result byte; 0x03, 0x04 and 0x05 each carry a two-byte big-endian length plus
            /// that many TID, user or reserved bytes. A repeated type overwrites the earlier value.
            /// </summary>
            private void process(int p)
            {
                do
                {
                    byte tp = buff[p];
                    p++;
                    switch (tp)
                    {
                        case 0x01:
                            if (p >= buff.Length)
                                return;
                            rssi = new byte[] { buff[p] };
                            p++;
                            break;
                        case 0x02:
                            if (p >= buff.Length)
                                return;
                            tagReadResult = buff[p];
                            p++;
                            break;
                        case 0x03:
                            if (p + 2 > buff.Length)
                                return;
                            int tidLen = (buff[p] << 8) + buff[p + 1];
                            p += 2;
                            if (p + tidLen > buff.Length)
                                return;
                            tid = new byte[tidLen];
                            Array.Copy(buff, p, tid, 0, tidLen);
                            p += tidLen;
                            break;
                        case 0x04:
                            if (p + 2 > buff.Length)
                                return;
                            int userLen = (buff[p] << 8) + buff[p + 1];
                            p += 2;
                            if (p + userLen > buff.Length)
                                return;
                            user = new byte[userLen];
                            Array.Copy(buff, p, user, 0, userLen);
                            p += userLen;
                            break;
                        case 0x05:
                            if (p + 2 > buff.Length)
                                return;
                            int resLen = (buff[p] << 8) + buff[p + 1];
                            p += 2;
                            if (p + resLen > buff.Length)
                                return;
                            reserved = new byte[resLen];
                            Array.Copy(buff, p, reserved, 0, resLen);
                            p += resLen;
                            break;
                        // An unknown type consumes only its type byte, so the next byte is read as
                        // a new type.
                        default:
                            break;
                    }
                } while (p < buff.Length);
            }
        }
    }
}
