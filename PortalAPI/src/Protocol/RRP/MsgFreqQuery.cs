/*
 * Reads a frequency list back from the message body through ReceivedInfo, in the
 * count-plus-three-bytes layout that MsgFreqConfig writes.
 */
using PortalAPI.Core;

namespace PortalAPI.Protocol.RRP
{
    public class MsgFreqQuery : BaseMessage
    {
        public MsgFreqQuery()
        {
        }

        public ReceivedInfo ReceivedMessage
        {
            get
            {
                if (msgBody == null)
                    return null;
                else
                    return new ReceivedInfo(msgBody);
            }
        }

        public class ReceivedInfo : PortalAPI.Core.ReceivedInfo
        {
            public int[] FreqList
            {
                get
                {
                    int[] freqList = null;
                    if (buff != null)
                        if (buff.Length > 1)
                        {
                            // Byte 0 is skipped and each following triple becomes one value; index
                            // i/3 maps offsets 1, 4 and 7 to entries 0, 1 and 2. For example, body
                            // 01 0E 0A 3D gives one entry, 0x0E0A3D. A null or one-byte body
                            // returns null.
                            freqList = new int[(buff.Length - 1) / 3];
                            for (int i = 1; i < buff.Length; i += 3)
                                freqList[i / 3] = ((buff[i] << 16) + (buff[i + 1] << 8) + buff[i + 2]);
                        }
                    return freqList;
                }
            }

            public ReceivedInfo(byte[] buff)
                : base(buff)
            {
            }
        }
    }
}
