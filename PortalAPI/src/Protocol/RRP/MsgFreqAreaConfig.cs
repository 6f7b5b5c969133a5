/*
 * Packs a save flag and a one-byte FrequencyArea code into a two-byte request and judges the reply
 * by its first byte. StatusCode returns Timeout while rxData is null. Otherwise it returns Success
 * or Failed from ReceivedMessage.Result, which is true only for 0x01.
 */
using PortalAPI.Core;
using PortalAPI.EntityClass;

namespace PortalAPI.Protocol.RRP
{
    public class MsgFreqAreaConfig : BaseMessage
    {
        public MsgFreqAreaConfig(FrequencyArea freqArea, bool isSave)
        {
            msgBody = new byte[2];
            // Byte 0 is 1 to save and 0 otherwise.
            msgBody[0] = (byte)(isSave ? 1 : 0);
            // These codes match the ones MsgFreqAreaQuery decodes: CN2 0x01, CN1 0x02, ETSI 0x04,
            // FCC 0x08 and JP 0x32. An area not listed leaves byte 1 at 0x00.
            switch (freqArea)
            {
                case FrequencyArea.CN1:
                    msgBody[1] = 0x02;
                    break;
                case FrequencyArea.CN2:
                    msgBody[1] = 0x01;
                    break;
                case FrequencyArea.ETSI:
                    msgBody[1] = 0x04;
                    break;
                case FrequencyArea.FCC:
                    msgBody[1] = 0x08;
                    break;
                case FrequencyArea.JP:
                    msgBody[1] = 0x32;
                    break;
                default:
                    break;
            }
        }

        public override MsgStatusCode StatusCode
        {
            get
            {
                if (rxData == null)
                    return MsgStatusCode.Timeout;
                if (ReceivedMessage.Result)
                    statusCode = MsgStatusCode.Success;
                else
                    statusCode = MsgStatusCode.Failed;
                return statusCode;
            }
            set
            {
                statusCode = value;
            }
        }

        public ReceivedInfo ReceivedMessage
        {
            get
            {
                // Returns null only when msgBody is null; otherwise a fresh wrapper over the
                // current body.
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
                    // A body of zero length reads as failure.
                    if (buff.Length >= 1)
                        result = buff[0] == 0x01;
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
