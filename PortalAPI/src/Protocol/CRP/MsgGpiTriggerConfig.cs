/*
 * Encodes a GPI trigger setup into a CRP request body and reads the reader's one-byte answer. The
 * constructor packs the bytes in a fixed order: port, start condition, an embedded message frame,
 * stop condition, then a 16-bit stop time. StatusCode reports Timeout when rxData is null.
 * Otherwise it parses msgBody through ReceivedInfo and maps a result byte of zero to Success and
 * anything else to Failed.
 */
using System;
using PortalAPI.Protocol.GXP;

namespace PortalAPI.Protocol.CRP
{
    public class MsgGpiTriggerConfig : BaseMessage
    {
        public override MsgStatusCode StatusCode
        {
            get
            {
                // With no received data the getter returns Timeout directly, without updating the
                // stored statusCode field.
                if (rxData == null)
                {
                    return MsgStatusCode.Timeout;
                }
                else
                {
                    if (ReceivedMessage.ConfigResult == 0)
                    {
                        statusCode = MsgStatusCode.Success;
                    }
                    else
                    {
                        statusCode = MsgStatusCode.Failed;
                    }

                    return statusCode;
                }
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
                {
                    return null;
                }
                else
                {
                    // Each access builds a new ReceivedInfo over msgBody, so repeated calls parse
                    // the same bytes again.
                    return new ReceivedInfo(msgBody);
                }
            }
        }

        public MsgGpiTriggerConfig(GpiTrigerParameter triggerParam)
        {
            // The embedded message's transmit frame is copied without its first byte and its last
            // two bytes, so it must be at least 3 bytes long. For a 10-byte frame, bytes 1 to 7
            // are copied, and the body is 5 + 7 = 12 bytes long.
            byte[] target = triggerParam.Msg.TransmitterData;
            msgBody = new byte[5 + (target.Length - 3)];
            int index = 0;
            msgBody[index] = (byte)triggerParam.Port;
            ++index;
            msgBody[index] = (byte)triggerParam.StartCondition;
            ++index;
            Array.Copy(target, 1, msgBody, index, target.Length - 3);
            index += (target.Length - 3);
            msgBody[index] = (byte)triggerParam.StopCondition;
            ++index;
            // The stop time is written big-endian across the last two bytes; for example 300
            // (0x012C) becomes 0x01 then 0x2C.
            msgBody[index] = (byte)(triggerParam.StopTime >> 8);
            ++index;
            msgBody[index] = (byte)triggerParam.StopTime;


        }

        public class ReceivedInfo : Core.ReceivedInfo
        {
            public ReceivedInfo(byte[] buff)
                : base(buff)
            {
            }

            public byte ConfigResult
            {
                get
                {
                    // An empty reply yields 0, which StatusCode treats as Success.
                    byte ret = 0;
                    if (buff.Length >= 1)
                    {
                        ret = buff[0];
                    }

                    return ret;
                }
            }
        }
    }
}
