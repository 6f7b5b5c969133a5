/*
 * Builds an inventory request body from an antenna byte, a loop flag and up to three optional
 * type-prefixed parameters, and reads a one-byte result from the reply. The constructor first
 * sizes the body and then writes the fields in the same order, so the length sums and the writes
 * must stay in step.
 */
using System;
using PortalAPI.Core;
using PortalAPI.EntityClass;

namespace PortalAPI.Protocol.CRP
{
    public class MsgTagInventory : BaseMessage
    {
        public override MsgStatusCode StatusCode
        {
            get
            {
                // With no reply, the getter returns whatever statusCode already holds instead of
                // Timeout; a value from the setter lasts only until a reply is present.
                if (rxData != null)
                {
                    if (ReceivedMessage.ConfigResult == 0)
                        statusCode = MsgStatusCode.Success;
                    else
                        statusCode = MsgStatusCode.Failed;
                }
                return statusCode;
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
        public MsgTagInventory()
        {
            // The default body sets the antenna byte to 0x01 and the loop flag to 0x01, with no
            // optional parameters.
            msgBody = new byte[2];
            msgBody[0] = 0x01;
            msgBody[1] = 0x01;
        }

        public MsgTagInventory(ScanTagParameter param)
        {
            // Select adds a type byte, a two-byte length and its data; TID adds a type byte plus
            // two bytes; user data adds a type byte plus three. A 4-byte select with TID and no
            // user data gives 2 + 7 + 3 = 12.
            int len = 2;
            if (param.SelectTagParameter != null)
                len += 3 + param.SelectTagParameter.Length;
            if (param.TidParameter != null)
                len += 3;
            if (param.UserDataParameter != null)
                len += 4;

            msgBody = new byte[len];

            msgBody[0] = (byte)param.Antenna;
            msgBody[1] = (byte)(param.IsLoop ? 0x01 : 0x00);
            int ptr = 2;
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
            if (param.TidParameter != null)
            {
                msgBody[ptr] = 0x02;
                ptr++;
                // Only the first two bytes are copied; a TidParameter shorter than that makes
                // Array.Copy throw.
                Array.Copy(param.TidParameter, 0, msgBody, ptr, 2);
                ptr += 2;
            }
            if (param.UserDataParameter != null)
            {
                msgBody[ptr] = 0x03;
                ptr++;
                Array.Copy(param.UserDataParameter, 0, msgBody, ptr, 3);
                ptr += 3;
            }
        }

        public class ReceivedInfo : PortalAPI.Core.ReceivedInfo
        {
            public byte ConfigResult
            {
                // Byte 0 is read without a length check, so the reply must hold at least one byte.
                get { return buff[0]; }
            }
            public ReceivedInfo(byte[] buff)
                : base(buff) { }
        }
    }
}
