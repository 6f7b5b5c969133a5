/*
 * Decodes the reader's reply to an information query into a firmware version string, an ASCII name
 * and a powered-on count. The request carries no body; all the work happens in ReceivedInfo, which
 * reads from msgBody. The reply starts with four version bytes, then a two-byte name length, the
 * name itself, and four bytes of powered-on count. Because of this, the offset of the last field
 * depends on the name length. Each property returns an empty string or zero when the body is too
 * short for it.
 */
using System;
using System.Text;
using PortalAPI.Core;

namespace PortalAPI.Protocol.GXP
{
    public class MsgReaderInfoQuery : BaseMessage
    {
        public MsgReaderInfoQuery()
        {
        }

        public MsgReaderInfoQuery.ReceivedInfo ReceivedMessage
        {
            get
            {
                if (msgBody == null)
                {
                    return null;
                }
                return new MsgReaderInfoQuery.ReceivedInfo(msgBody);
            }
        }

        public class ReceivedInfo : PortalAPI.Core.ReceivedInfo
        {
            public ReceivedInfo(Byte[] buff)
                : base(buff)
            {
            }

            /// <summary>
            /// 读写器的固件版本
            /// </summary>
            public string Version
            {
                get
                {
                    string version = "";
                    if (buff.Length >= 2 + 2)
                    {
                        //前两个字节为软件版本
                        version = (((buff[0] << 8) + buff[1]).ToString("X"));

                        string str = ((buff[2] << 8) + buff[3]).ToString("X4");

                        for (int i = 0; i < str.Length; i++)
                            version += str.Substring(i, 1) + ".";

                        version = version.Trim(new char[] { '.' });
                    }

                    return version;
                }
            }

            /// <summary>
            /// 读写器的名称
            /// </summary>
            public string Name
            {
                get
                {
                    string name = "";
                    if (buff.Length >= 4 + 2)
                    {
                        // The name length is big-endian in bytes 4-5 and the name starts at byte
                        // 6. If the body is shorter than 6 plus that length, the name is empty.
                        int nameLen = (buff[4] << 8) + buff[5];
                        if (buff.Length >= nameLen + 6)
                        {
                            byte[] nameBytes = new byte[nameLen];
                            Array.Copy(buff, 6, nameBytes, 0, nameLen);
                            name = Encoding.ASCII.GetString(nameBytes);
                        }
                    }
                    return name;
                    
                }
            }

            /// <summary>
            /// 上电持续时间
            /// </summary>
            public int PoweredOnTime
            {
                get
                {
                    int poweredSec = 0;
                    if (buff.Length >= 4 + 2)
                    {
                        int nameLen = (buff[4] << 8) + buff[5];
                        if (buff.Length >= nameLen + 10)
                        {
                            // The count follows the name, so with a 5-character name it is read
                            // big-endian from bytes 11-14, which needs a body of at least 15
                            // bytes.
                            int pos = nameLen + 6;
                            poweredSec = (buff[pos] << 24) + (buff[pos + 1] << 16) + (buff[pos + 2] << 8) + buff[pos + 3];
                        }
                    }
                    return poweredSec;
                }
            }
        }
    }
}
