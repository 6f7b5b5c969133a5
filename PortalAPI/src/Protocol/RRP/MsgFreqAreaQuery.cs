/*
 * Decodes a result flag and a frequency area from the message body through the nested
 * ReceivedInfo, using the same byte codes that MsgFreqAreaConfig writes. Result tests byte 0 for
 * 0x01, and FreqArea maps byte 1 to a FrequencyArea.
 */
using PortalAPI.Core;
using PortalAPI.EntityClass;

namespace PortalAPI.Protocol.RRP
{
    public class MsgFreqAreaQuery : BaseMessage
    {
        public MsgFreqAreaQuery()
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
            public bool Result
            {
                get
                {
                    bool result = false;
                    // Result needs only one byte and is true only for exactly 0x01.
                    if (buff.Length >= 1)
                        result = buff[0] == 0x01;
                    return result;
                }
            }

            public FrequencyArea FreqArea
            {
                get
                {
                    // FCC is the fallback. It is returned for a null or one-byte body and for any
                    // code without its own case.
                    FrequencyArea result = FrequencyArea.FCC;
                    if (buff != null)
                        if (buff.Length > 1)
                        {
                            // Example: a body of 01 04 gives ETSI, while 01 05 falls to the
                            // default and gives FCC.
                            switch (buff[1])
                            {
                                // 0x03 and 0x16 are listed but, like the default, keep FCC.
                                case 0x03:
                                case 0x16:
                                    break;
                                case 0x01:
                                    result = FrequencyArea.CN2;
                                    break;
                                case 0x02:
                                    result = FrequencyArea.CN1;
                                    break;
                                case 0x04:
                                    result = FrequencyArea.ETSI;
                                    break;
                                case 0x08:
                                    result = FrequencyArea.FCC;
                                    break;
                                case 0x32:
                                    result = FrequencyArea.JP;
                                    break;
                                default:
                                    break;
                            }
                        }
                    return result;
                }
            }

            public ReceivedInfo(byte[] buff)
                : base(buff)
            {
            }
        }
    }
}
