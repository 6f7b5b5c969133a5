/*
 * Encodes a map of byte keys to byte power values as a flat request body and reads back a one-byte
 * result code. StatusCode reports Timeout while rxData is null. Otherwise it parses msgBody
 * through ReceivedInfo and maps result 0 to Success and any other value to Failed.
 */
using System.Collections.Generic;
using PortalAPI.Core;
using PortalAPI.EntityClass;

namespace PortalAPI.Protocol.CRP
{
    public class MsgPowerConfig : BaseMessage
    {
        /// <summary>
        /// Once rxData exists, each read recomputes the status and writes it to statusCode,
        /// overwriting any value assigned through the setter.
        /// </summary>
        public override MsgStatusCode StatusCode
        {
            get
            {
                if (rxData == null)
                    return MsgStatusCode.Timeout;
                else
                {
                    if (ReceivedMessage.ConfigResult == 0)
                        statusCode = MsgStatusCode.Success;
                    else
                        statusCode = MsgStatusCode.Failed;
                    return statusCode;
                }
            }
            set { statusCode = value; }
        }
        public MsgPowerConfig.ReceivedInfo ReceivedMessage
        {
            get
            {
                if (msgBody == null)
                    return null;
                else
                    return new MsgPowerConfig.ReceivedInfo(msgBody);
            }
        }
        public MsgPowerConfig(Dictionary<byte, byte> powerList)
        {
            // The body holds two bytes per entry, key then value, in dictionary enumeration order.
            // For example, {1:30, 2:25} gives 01 1E 02 19, and an empty dictionary yields an empty
            // body.
            msgBody = new byte[powerList.Count * 2];
            int k = 0;
            foreach (byte b in powerList.Keys)
            {
                msgBody[k] = b;
                k++;
                msgBody[k] = powerList[b];
                k++;
            }
        }
        public class ReceivedInfo : PortalAPI.Core.ReceivedInfo
        {
            public byte ConfigResult
            {
                get
                {
                    byte result = 0;
                    // An empty reply reads as 0, which StatusCode treats as success.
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
