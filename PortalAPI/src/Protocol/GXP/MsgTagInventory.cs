/*
 * Builds the inventory request that sets the antenna value and loop flag, optionally adding tag
 * selection and TID, user or reserve blocks. Each constructor first sums the sizes of the parts
 * present and allocates msgBody once. It then writes the fields in a fixed order with a running
 * index, so the size sums and the write order must stay in step. The first byte of the reply
 * decides StatusCode.
 */
using System;

using PortalAPI.Core;
using PortalAPI.EntityClass;

namespace PortalAPI.Protocol.GXP
{
    public class MsgTagInventory : BaseMessage
    {
        public MsgTagInventory()
        {
            // The default request uses antenna value 1 with the loop flag set.
            msgBody = new byte[] { 0x00, 0x00, 0x00, 0x01, 0x01 };
        }

        public MsgTagInventory(ScanTagParameter param)
        {
            // The base is 4 antenna bytes plus the loop flag. The select block adds a type byte
            // and two length bytes to its data, the TID block adds a type byte and 2 bytes, and
            // the user and reserve blocks add a type byte and 3 bytes each.
            int nLen = 5;
            if(param.SelectTagParameter != null) nLen+= 3 + param.SelectTagParameter.Length;
            if (param.TidParameter != null) nLen += 3;
            if (param.UserDataParameter != null) nLen += 4;
            if (param.ReserveParameter != null) nLen += 4;

            msgBody = new byte[nLen];
            msgBody[0] = (byte)(param.Antenna>> 24);
            msgBody[1] = (byte)(param.Antenna >> 16);
            msgBody[2] = (byte)(param.Antenna >> 8);
            msgBody[3] = (byte)param.Antenna;
            msgBody[4] = (byte)(param.IsLoop ? 1 : 0);

            int j = 5;
            //select
            if(param.SelectTagParameter != null )
            {
                // The select block is type 1, then a big-endian length, then the raw selection
                // bytes.
                msgBody[j++] = 1;
                msgBody[j++] = (byte)(param.SelectTagParameter.Length >> 8 & 0xFF);
                msgBody[j++] = (byte)(param.SelectTagParameter.Length & 0xFF);
                Array.Copy(param.SelectTagParameter, 0, msgBody, j, param.SelectTagParameter.Length);
                j += param.SelectTagParameter.Length;
            }

            //tid
            if (param.TidParameter != null)
            {
                msgBody[j++] = 2;
                // Exactly 2 bytes are copied, so TidParameter must hold at least 2; a shorter
                // array makes Array.Copy throw. For antenna 3, looping, with only TID bytes t0 t1,
                // the body is 00 00 00 03 01 02 t0 t1.
                Array.Copy(param.TidParameter, 0, msgBody, j, 2);
                j += 2;
            }

            //user
            if (param.UserDataParameter != null)
            {
                msgBody[j++] = 3;
                // The user and reserve blocks copy exactly 3 bytes each, so their arrays must hold
                // at least 3 bytes.
                Array.Copy(param.UserDataParameter, 0, msgBody, j, 3);
                j += 3;
            }

            if (param.ReserveParameter != null)
            {
                msgBody[j++] = 4;
                Array.Copy(param.ReserveParameter, 0, msgBody, j, 3);
                j += 3;
            }
        }
        /// <summary>
        /// Builds the same body as the constructor above, except that no reserve block is ever
        /// counted or written, even when ReserveParameter is set.
        /// </summary>
        public MsgTagInventory(ScanTagParameter param,UInt16 exAnts)
        {
            int nLen = 5;
            if (param.SelectTagParameter != null) nLen += 3 + param.SelectTagParameter.Length;
            if (param.TidParameter != null) nLen += 3;
            if (param.UserDataParameter != null) nLen += 4;

            msgBody = new byte[nLen];
            msgBody[0] = (byte)(param.Antenna >> 24);
            msgBody[1] = (byte)(param.Antenna >> 16);
            msgBody[2] = (byte)(param.Antenna >> 8);
            msgBody[3] = (byte)param.Antenna;
            msgBody[4] = (byte)(param.IsLoop ? 1 : 0);

            int j = 5;
            //select
            if (param.SelectTagParameter != null)
            {
                msgBody[j++] = 1;
                msgBody[j++] = (byte)(param.SelectTagParameter.Length >> 8 & 0xFF);
                msgBody[j++] = (byte)(param.SelectTagParameter.Length & 0xFF);
                Array.Copy(param.SelectTagParameter, 0, msgBody, j, param.SelectTagParameter.Length);
                j += param.SelectTagParameter.Length;
            }

            //tid
            if (param.TidParameter != null)
            {
                msgBody[j++] = 2;
                Array.Copy(param.TidParameter, 0, msgBody, j, 2);
                j += 2;
            }

            //user
            if (param.UserDataParameter != null)
            {
                msgBody[j++] = 3;
                Array.Copy(param.UserDataParameter, 0, msgBody, j, 3);
                j += 3;
            }
        }
        public override MsgStatusCode StatusCode
        {
            get
            {
                // With no rxData, the stored statusCode is returned unchanged rather than Timeout,
                // so whatever the setter last assigned stands.
                if (rxData != null)
                    if (ReceivedMessage.ConfigResult == 0)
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
        
        public MsgTagInventory.ReceivedInfo ReceivedMessage
        {
            get
            {
                if (msgBody == null)
                {
                    return null;
                }
                return new MsgTagInventory.ReceivedInfo(msgBody);
            }
        }

        public class ReceivedInfo : PortalAPI.Core.ReceivedInfo
        {
            public ReceivedInfo(byte[] buff)
                : base(buff)
            {
            }

            public byte ConfigResult
            {
                get
                {
                    // Byte 0 is read without a length check, so an empty body throws
                    // IndexOutOfRangeException, both here and in StatusCode.
                    return buff[0];
                }
            }
        }
    }
}
