/*
 * Serializes a list of frequencies into a count byte followed by three big-endian bytes per value,
 * and reports Success, Failed or Timeout from the reply byte. MsgFreqQuery reads the same
 * three-byte layout back.
 */
using PortalAPI.Core;

namespace PortalAPI.Protocol.RRP
{
    public class MsgFreqConfig : BaseMessage
    {
        public MsgFreqConfig(int[] freqs)
        {
            // Body length is 1 + 3 × count; a null array gives a one-byte body holding count 0.
            int len = 1;
            if (freqs != null)
                len += freqs.Length * 3;
            msgBody = new byte[len];
            // The count is cast to byte, so only the low eight bits of the array length are
            // stored.
            msgBody[0] = (byte)(freqs != null ? freqs.Length : 0);
            if (freqs != null)
                for (int i = 0; i < freqs.Length; i++)
                {
                    // Only the low 24 bits of each value are kept: 920125 (0x0E0A3D) becomes 0E 0A
                    // 3D.
                    msgBody[3 * i + 1] = (byte)((freqs[i] >> 16) & 0xff);
                    msgBody[3 * i + 2] = (byte)((freqs[i] >> 8) & 0xff);
                    msgBody[3 * i + 3] = (byte)(freqs[i] & 0xff);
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
