/*
 * Builds the CRP lock-tag request body and reads the reader's result byte. Three fixed bytes come
 * first: antenna, memory area to lock, and lock type. Two optional tagged blocks follow in that
 * order. The first is a select block (0x01, big-endian 16-bit length, bytes) and the second an
 * access password block (0x02 followed by the password). StatusCode parses msgBody with this
 * file's ReceivedInfo. It returns Timeout when rxData is null, Success for a zero LockResult, and
 * Failed otherwise.
 */
using System;
using PortalAPI.Core;
using PortalAPI.EntityClass;

namespace PortalAPI.Protocol.CRP
{
    public class MsgLockTag : BaseMessage
    {
        public override MsgStatusCode StatusCode
        {
            get
            {
                if (rxData == null)
                    return MsgStatusCode.Timeout;
                else
                {
                    if (new ReceivedInfo(msgBody).LockResult == 0)
                        statusCode = MsgStatusCode.Success;
                    else
                        statusCode = MsgStatusCode.Failed;
                    return statusCode;
                }
            }
            set { statusCode = value; }
        }
        public MsgWriteTag.ReceivedInfo ReceivedMessage
        {
            get
            {
                if (msgBody == null)
                    return null;
                else
                    return new MsgWriteTag.ReceivedInfo(msgBody);
            }
        }
        public MsgLockTag() { }

        public MsgLockTag(LockTagParameter param)
        {
            // Length counts 3 fixed bytes, 3 + n for a select block and 5 for the password block,
            // so the password is expected to be exactly 4 bytes. With an 8-byte select and a
            // password the body is 3 + 11 + 5 = 19 bytes.
            int len = 3;
            if (param.SelectTagParameter != null)
                len += 3 + param.SelectTagParameter.Length;
            if (param.AccessPassword != null)
                len += 5;

            msgBody = new byte[len];
            msgBody[0] = (byte)param.Antenna;
            msgBody[1] = (byte)param.LockMemory;
            msgBody[2] = (byte)param.LockType;

            int ptr = 3;
            // The select block has to come before the password block, because ptr carries the
            // write position from one block into the next.
            if (param.SelectTagParameter != null)
            {
                msgBody[ptr] = 0x01;
                ptr++;
                msgBody[ptr] = (byte)((param.SelectTagParameter.Length >> 8) & 0xff);
                ptr++;
                msgBody[ptr] = (byte)(param.SelectTagParameter.Length & 0xff);
                ptr++;
                Array.Copy(param.SelectTagParameter, 0, msgBody, ptr, param.SelectTagParameter.Length);
                ptr += param.SelectTagParameter.Length;
            }
            if (param.AccessPassword != null)
            {
                // The byte 0x02 marks the start of the access password block.
                msgBody[ptr] = 0x02;
                ptr++;
                Array.Copy(param.AccessPassword, 0, msgBody, ptr, param.AccessPassword.Length);
                ptr += param.AccessPassword.Length;
            }
        }

        public class ReceivedInfo : PortalAPI.Core.ReceivedInfo
        {
            public byte LockResult
            {
                get
                {
                    byte result = 0;
                    // A reply with no bytes gives 0, the value StatusCode reads as success.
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
