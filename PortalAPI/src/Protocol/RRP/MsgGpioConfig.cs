/*
 * Turns a map of GPIO numbers to levels into a two-byte request: byte 0 marks which pins are set
 * and byte 1 holds their levels. Pin n uses bit n-1 in both bytes. StatusCode then reports Timeout
 * while rxData is null, and otherwise Success only when the reply's first byte is 0x01.
 */
using PortalAPI.Core;
using System.Collections.Generic;

namespace PortalAPI.Protocol.RRP
{
    public class MsgGpioConfig : BaseMessage
    {
        /// <summary>
        /// gpios must be non-null, since enumerating its Keys on null throws.
        /// </summary>
        public MsgGpioConfig(Dictionary<byte, bool> gpios)
        {
            // Both bytes start at zero, so pins absent from the map are neither selected nor
            // raised.
            msgBody = new byte[2];
            // Dictionary keys are unique, so each pin adds its bit at most once and the additions
            // act as a bitwise OR. Example: {1: true, 3: false, 8: true} gives byte 0 as 0x85 and
            // byte 1 as 0x81.
            foreach (byte v in gpios.Keys)
                switch (v)
                {
                    case 1:
                        msgBody[0] += 0x01;
                        msgBody[1] += (byte)(gpios[v] ? 0x01 : 0x00);
                        break;
                    case 2:
                        msgBody[0] += 0x02;
                        msgBody[1] += (byte)(gpios[v] ? 0x02 : 0x00);
                        break;
                    case 3:
                        msgBody[0] += 0x04;
                        msgBody[1] += (byte)(gpios[v] ? 0x04 : 0x00);
                        break;
                    case 4:
                        msgBody[0] += 0x08;
                        msgBody[1] += (byte)(gpios[v] ? 0x08 : 0x00);
                        break;
                    case 5:
                        msgBody[0] += 0x10;
                        msgBody[1] += (byte)(gpios[v] ? 0x10 : 0x00);
                        break;
                    case 6:
                        msgBody[0] += 0x20;
                        msgBody[1] += (byte)(gpios[v] ? 0x20 : 0x00);
                        break;
                    case 7:
                        msgBody[0] += 0x40;
                        msgBody[1] += (byte)(gpios[v] ? 0x40 : 0x00);
                        break;
                    case 8:
                        msgBody[0] += 0x80;
                        msgBody[1] += (byte)(gpios[v] ? 0x80 : 0x00);
                        break;
                    // Keys outside 1 to 8 are ignored without error.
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
                    // Any reply byte other than 0x01, or an empty body, counts as failure.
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
