/*
 * Queries the trigger settings of one GPI port and decodes the reply in order. The reply holds a
 * start condition, a length-prefixed embedded message, a stop condition and a two-byte stop time.
 */
using System;
using PortalAPI.Protocol.GXP;

namespace PortalAPI.Protocol.CRP
{
    public class MsgGpiTriggerQuery : BaseMessage
    {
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
                    return new ReceivedInfo(msgBody);
                }
            }
        }

        public MsgGpiTriggerQuery(GpiTrigerParameter.GpiPort port)
        {
            // The body is the port enum value cut to one byte.
            msgBody = new byte[1]{(byte)port};
        }

        public class ReceivedInfo : Core.ReceivedInfo
        {
            public ReceivedInfo(byte[] buff)
                : base(buff)

            {
            }

            public GpiTrigerParameter GpiTriggerParam
            {
                get
                {
                    GpiTrigerParameter ret = new GpiTrigerParameter();
                    int index = 0;
                    ret.StartCondition = (GpiTrigerParameter.TriggerStartCondition)buff[index];
                    ++index;
                    // The embedded message length is two big-endian bytes at indexes 1 and 2, and
                    // the message itself starts at index 3.
                    int len = (buff[index] << 8) + buff[index + 1];
                    index += 2;

                    // The message is copied into a buffer three bytes longer than itself, starting
                    // at index 1 after a leading 0xAA, so the buffer's last two bytes stay zero.
                    byte[] tranmitter = new byte[len + 3];
                    tranmitter[0] = 0xAA;
                    Array.Copy(buff, index, tranmitter, 1, len);
                    index += len;
                    ret.Msg = parseMessage(tranmitter);
                    // The stop fields follow the embedded message. For buff [1, 0, 2, x, y, 3, 01,
                    // F4], len is 2, the stop condition is 3 and StopTime is 0x01F4, which is 500.
                    ret.StopCondition = (GpiTrigerParameter.TriggerStopCondition)buff[index];
                    ++index;
                    ret.StopTime = (ushort)((buff[index] << 8) + buff[index + 1]);
                    return ret;
                }
            }
            private Core.IMessage parseMessage(Byte[] recvMsg)
            {
                return null;
            }
        }
    }
}
