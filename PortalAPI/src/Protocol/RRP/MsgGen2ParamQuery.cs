/*
 * Rebuilds a Gen2Param from the message body, reversing the bit packing used by
 * MsgGen2ParamConfig. Only bytes 0 to 3 are read, but a body shorter than eight bytes, or a null
 * body, yields a null Gen2Param.
 */
using PortalAPI.Core;

namespace PortalAPI.Protocol.RRP
{
    public class MsgGen2ParamQuery : BaseMessage
    {
        public MsgGen2ParamQuery()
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
            public Gen2Param Gen2Param
            {
                get
                {
                    Gen2Param msg = null;
                    if (buff != null)
                        if (buff.Length >= 8)
                        {
                            msg = new Gen2Param();
                            // Each field is shifted down and masked to its width. Byte 0 of 0x81
                            // gives Select_Target 4, Select_Action 0, no truncate and IsAutoQ
                            // true.
                            msg.Select_Target = (byte)(buff[0] >> 5);
                            msg.Select_Action = (byte)((buff[0] >> 2) & 0x07);
                            msg.Select_IsTruncate = ((buff[0] & 0x02) > 0);
                            msg.IsAutoQ = ((buff[0] & 0x01) > 0);
                            msg.StartQ = (byte)(buff[1] >> 4);
                            msg.MinQ = (byte)(buff[1] & 0x0f);
                            msg.MaxQ = (byte)(buff[2] >> 4);
                            // Byte 2 splits into MaxQ, then one bit of DR, two bits of M and one
                            // bit of TRext.
                            msg.Query_DR = (byte)((buff[2] >> 3) & 0x1);
                            msg.Query_M = (byte)((buff[2] >> 1) & 0x3);
                            msg.Query_TRext = (byte)(buff[2] & 0x01);
                            msg.Query_Sel = (byte)(buff[3] >> 6);
                            msg.Query_Session = (byte)((buff[3] >> 4) & 0x03);
                            msg.Query_Target = (byte)((buff[3] >> 3) & 0x01);
                            // LinkFrequency takes the low three bits of byte 3.
                            msg.LinkFrequency = (byte)(buff[3] & 0x07);
                        }
                    return msg;
                }
            }

            public ReceivedInfo(byte[] buff)
                : base(buff)
            {
            }
        }
    }
}
