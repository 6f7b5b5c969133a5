/*
 * Parses tag-report notifications from the reader into EPC, antenna, RSSI, read result and
 * optional TID, user and reserved data. The body begins with a two-byte EPC length L and the EPC,
 * the antenna sits at offset L+4, and a sequence of type-tagged fields starts at L+5. The
 * ReceivedInfo constructor walks those fields once and stores them in private fields. EPC and
 * Antenna, by contrast, are re-read from the buffer on each access. Fields missing from the body
 * are left as null, 0 or NaN.
 */
using System;
using PortalAPI.Core;

namespace PortalAPI.Protocol.GXP
{
    public class MsgRxdTagData : BaseMessageNotification
    {
        public MsgRxdTagData()
        {
        }

        public MsgRxdTagData.ReceivedInfo ReceivedMessage
        {
            get
            {
                if (msgBody == null)
                {
                    return null;
                }

                return new MsgRxdTagData.ReceivedInfo(msgBody);
            }
        }

        public class ReceivedInfo : PortalAPI.Core.ReceivedInfo
        {
            byte[] rssi;
            byte tagReadResult;
            byte[] tid;
            byte[] user;
            byte[] reserved;

            public ReceivedInfo(byte[] buff)
                : base(buff)
            {
                // Tagged fields are parsed only when at least one byte exists at offset L+5 or
                // later. For example, L=12 puts the antenna at byte 16 and the first type byte at
                // 17.
                if (this.buff.Length >= 2)
                {
                    int pos = (this.buff[0] << 8) + this.buff[1];
                    if (this.buff.Length > pos + 5)
                        process(pos + 5);
                }
            }

            void process(int p)
            {
                do
                {
                    // Each field is a type byte followed by its value. RSSI and read result take
                    // one byte each; the three read types take a big-endian length and then that
                    // many bytes.
                    byte t_type = buff[p];
                    p++;
                    switch (t_type)
                    {
                        case (byte)GXPReceiveDataType.rxd_Rssi:
                            // A field that is cut short ends parsing with return, keeping any
                            // fields already filled.
                            if (p >= buff.Length)
                                return;
                            rssi = new byte[] { buff[p] };
                            p++;
                            break;
                        case (byte)GXPReceiveDataType.rxd_TagReadResult:
                            if (p >= buff.Length)
                                return;
                            tagReadResult = buff[p];
                            p++;
                            break;
                        case (byte)GXPReceiveDataType.rxd_TidRead:
                            if (p + 2 > buff.Length)
                                return;
                            int tid_len = (buff[p] << 8) + buff[p + 1];
                            p += 2;
                            // The declared length is checked against the remaining bytes before
                            // copying, so a length running past the end stops parsing instead of
                            // throwing.
                            if (p + tid_len > buff.Length)
                                return;
                            tid = new byte[tid_len];
                            Array.Copy(buff, p, tid, 0, tid_len);
                            p += tid_len;
                            break;
                        case (byte)GXPReceiveDataType.rxd_UserRead:
                            if (p + 2 > buff.Length)
                                return;
                            int user_len = (buff[p] << 8) + buff[p + 1];
                            p += 2;
                            if (p + user_len > buff.Length)
                                return;
                            user = new byte[user_len];
                            Array.Copy(buff, p, user, 0, user_len);
                            p += user_len;
                            break;
                        case (byte)GXPReceiveDataType.rxd_ReservedRead:
                            if (p + 2 > buff.Length)
                                return;
                            int reserved_len = (buff[p] << 8) + buff[p + 1];
                            p += 2;
                            if (p + reserved_len > buff.Length)
                                return;
                            reserved = new byte[reserved_len];
                            Array.Copy(buff, p, reserved, 0, reserved_len);
                            p += reserved_len;
                            break;
                        // An unknown type consumes only its type byte, and the loop resumes at the
                        // next byte.
                        default:
                            break;
                    }
                } while (p < buff.Length);
            }

            public byte[] EPC
            {
                get
                {
                    byte[] epc = null;
                    if (buff.Length >= 2)
                    {
                        int pos = (buff[0] << 8) + buff[1];
                        // This needs L+2 bytes; a shorter body gives null, and L=0 gives an empty
                        // array.
                        if (buff.Length >= pos + 2)
                        {
                            epc = new byte[pos];
                            Array.Copy(buff, 2, epc, 0, pos);
                        }

                    }
                    return epc;
                }
            }

            public byte Antenna
            {
                get
                {
                    //返回标签天线位置
                    byte nAnt = 0;
                    if (buff.Length >= 2)
                    {
                        int pos = (buff[0] << 8) + buff[1];
                        // Bytes L+2 and L+3 are skipped, and the antenna is byte L+4. The result
                        // is 0 if the body ends before that byte.
                        if (buff.Length >= pos + 5)
                            nAnt = buff[pos + 4];
                    }
                    return nAnt;
                }
            }

            public double RSSI
            {
                get
                {
                    // NaN means no RSSI field was present.
                    if (rssi == null)
                        return double.NaN;
                    // The low 3 bits are a fraction in eighths and the upper 5 bits are an
                    // exponent. For example, 0x52 gives a=2 and b=10, so 20*log10(1024*1.25)-110
                    // is about -47.86.
                    int a = rssi[0] & 7;
                    int b = (int)rssi[0] >> 3;
                    //RSSI=20*Log((2^b)*(1+a/(2^3)))-110
                    return 20 * Math.Log10((Math.Pow(2, (double)b)) * (1d + (((double)a) / Math.Pow(2d, 3d)))) - 110;
                }
                
            }

            /// <summary>
            /// TID, UserData and Reserved stay null when their field is absent or truncated, and
            /// the setters overwrite the parsed values.
            /// </summary>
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

            /// <summary>
            /// Defaults to 0 when the notification carries no read-result field.
            /// </summary>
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
        }
    }
    /// <summary>
    /// 接收标签数据的数据类型
    /// </summary>
    public enum GXPReceiveDataType : byte
    {
        /// <summary>
        /// These are the type codes that process matches: 1 and 2 carry one value byte, while 3 to
        /// 5 carry a two-byte length and then the data.
        /// </summary>
        rxd_Rssi = 1,
        rxd_TagReadResult = 2,
        rxd_TidRead = 3,
        rxd_UserRead = 4,
        rxd_ReservedRead = 5,
    }
}
