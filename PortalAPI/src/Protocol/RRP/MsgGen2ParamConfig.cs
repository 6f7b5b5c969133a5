/*
 * Packs the fields of a Gen2Param into the first four bytes of an eight-byte request; the last
 * four bytes stay zero. MsgGen2ParamQuery unpacks the same bit layout, and StatusCode reports
 * Timeout, Success or Failed from the reply byte.
 */
using PortalAPI.Core;

namespace PortalAPI.Protocol.RRP
{
    public class MsgGen2ParamConfig : BaseMessage
    {
        public MsgGen2ParamConfig(Gen2Param gen2Param)
        {
            msgBody = new byte[8];
            // Byte 0 holds Select_Target in bits 7-5, Select_Action in bits 4-2, truncate in bit 1
            // and auto Q in bit 0. For example, target 4, action 0 and auto Q on give 0x81.
            msgBody[0] = (byte)((gen2Param.Select_Target << 5) + (gen2Param.Select_Action << 2) + (gen2Param.Select_IsTruncate ? 2 : 0) + (gen2Param.IsAutoQ ? 1 : 0));
            // StartQ fills the high nibble and MinQ the low nibble, so StartQ 4 with MinQ 0 gives
            // 0x40.
            msgBody[1] = (byte)((gen2Param.StartQ << 4) + gen2Param.MinQ);
            // MaxQ goes in bits 7-4, DR in bit 3, M in bits 2-1 and TRext in bit 0. Fields are
            // added unmasked, so each must fit its width.
            msgBody[2] = (byte)((gen2Param.MaxQ << 4) + (gen2Param.Query_DR << 3) + (gen2Param.Query_M << 1) + gen2Param.Query_TRext);
            msgBody[3] = (byte)((gen2Param.Query_Sel << 6) + (gen2Param.Query_Session << 4) + (gen2Param.Query_Target << 3) + (gen2Param.LinkFrequency));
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
