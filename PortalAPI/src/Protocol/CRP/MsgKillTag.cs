/*
 * Builds the CRP kill-tag request body and interprets the reader's one-byte result. The body is
 * antenna plus a 4-byte kill password. An optional select block follows, made of the tag 0x01, a
 * big-endian 16-bit length and the select bytes. StatusCode returns Timeout when rxData is null,
 * and otherwise maps KillResult zero to Success.
 */
using System;
using PortalAPI.Core;
using PortalAPI.EntityClass;

namespace PortalAPI.Protocol.CRP
{
    public class MsgKillTag : BaseMessage
    {
        public override MsgStatusCode StatusCode
        {
            get
            {
                if (rxData == null)
                    return MsgStatusCode.Timeout;
                else
                {
                    if (ReceivedMessage.KillResult == 0)
                        statusCode = MsgStatusCode.Success;
                    else
                        statusCode = MsgStatusCode.Failed;
                    return statusCode;
                }
            }
            set { statusCode = value; }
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
        public MsgKillTag() { }

        public MsgKillTag(KillTagParameter param)
        {
            // The base length of 5 is one antenna byte plus the kill password, which is copied
            // into bytes 1 to 4. A KillPassword longer than 4 bytes would spill into the select
            // area or past the end of the array. With a 6-byte select parameter the body is 5 + 3
            // + 6 = 14 bytes.
            int len = 5;
            if (param.SelectTagParameter != null)
                len += 3 + param.SelectTagParameter.Length;

            msgBody = new byte[len];
            msgBody[0] = (byte)param.Antenna;
            Array.Copy(param.KillPassword, 0, msgBody, 1, param.KillPassword.Length);
            int ptr = 5;
            if (param.SelectTagParameter != null)
            {
                msgBody[ptr] = 0x01;
                ptr++;
                // The select length is written big-endian; 6 bytes becomes 0x00 0x06.
                msgBody[ptr] = (byte)((param.SelectTagParameter.Length >> 8) & 0xff);
                ptr++;
                msgBody[ptr] = (byte)(param.SelectTagParameter.Length & 0xff);
                ptr++;
                Array.Copy(param.SelectTagParameter, 0, msgBody, ptr, param.SelectTagParameter.Length);
                ptr += param.SelectTagParameter.Length;
            }
        }

        public class ReceivedInfo : PortalAPI.Core.ReceivedInfo
        {
            public byte KillResult
            {
                get
                {
                    byte result = 0;
                    // An empty reply gives 0, which StatusCode reads as success.
                    if (buff.Length < 1)
                        return result;
                    result = buff[0];
                    return result;
                }
            }
            public ReceivedInfo(byte[] buff)
                : base(buff) { }
        }
    }
}
