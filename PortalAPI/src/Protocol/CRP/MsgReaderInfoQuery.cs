/*
 * Sends a body-less query and decodes the reply into a version string, an ASCII name and a 32-bit
 * counter. The reply layout is four version bytes, then a two-byte big-endian name length at
 * offsets 4 and 5, then the name, then four big-endian counter bytes. Each property checks the
 * length it needs and returns an empty string or 0 when the buffer is shorter.
 */
using System;
using System.Text;
using PortalAPI.Core;

namespace PortalAPI.Protocol.CRP
{
    public class MsgReaderInfoQuery : BaseMessage
    {
        public MsgReaderInfoQuery.ReceivedInfo ReceivedMessage
        {
            get
            {
                if (msgBody == null)
                    return null;
                else
                    return new MsgReaderInfoQuery.ReceivedInfo(msgBody);
            }
        }
        public MsgReaderInfoQuery() { }
        public class ReceivedInfo : PortalAPI.Core.ReceivedInfo
        {
            public string Version
            {
                get
                {
                    string result = "";
                    if (buff.Length < 4)
                        return result;
                    result = (((byte)buff[0] << 8) + (byte)buff[1]).ToString("X");
                    string s = (((byte)buff[2] << 8) + (byte)buff[3]).ToString("X4");
                    for (int k = 0; k < s.Length; k++)
                        result += s.Substring(k, 1) + ".";
                    result = result.Trim(new char[] { '.' });
                    return result;
                }
            }
            public string Name
            {
                get
                {
                    string result = "";
                    if (buff.Length < 6)
                        return result;
                    int len = ((byte)buff[4] << 8) + buff[5];
                    if (buff.Length < len + 6)
                        return result;
                    byte[] temp = new byte[len];
                    Array.Copy(buff, 6, temp, 0, len);
                    result = Encoding.ASCII.GetString(temp);
                    return result;
                }
            }
            public int PoweredOnTime
            {
                get
                {
                    int result = 0;
                    if (buff.Length < 6)
                        return result;
                    int len = ((byte)buff[4] << 8) + buff[5];
                    // The counter sits right after the name. A name length of 3 puts it at offsets
                    // 9 to 12, so the buffer needs at least 13 bytes.
                    if (buff.Length < len + 10)
                        return result;
                    int ptr = len + 6;
                    result = ((byte)buff[ptr] << 24) + (buff[ptr + 1] << 16) + (buff[ptr + 2] << 8) + buff[ptr + 3];
                    return result;
                }
            }
            public ReceivedInfo(byte[] buff)
                : base(buff) { }
        }
    }
}
