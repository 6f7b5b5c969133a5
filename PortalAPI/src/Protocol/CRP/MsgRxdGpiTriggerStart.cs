/*
 * Decodes a notification carrying a GPI port byte, a level byte and a timestamp, and converts the
 * timestamp to a UTC DateTime. Each property falls back to Port1, Low or DateTime.MinValue when
 * the buffer is too short to hold its bytes.
 */
using System;
using PortalAPI.Core;
using PortalAPI.EntityClass;

namespace PortalAPI.Protocol.CRP
{
    public class MsgRxdGpiTriggerStart : BaseMessageNotification
    {
        public MsgRxdGpiTriggerStart.ReceivedInfo ReceivedMessage
        {
            get
            {
                if (msgBody == null)
                    return null;
                else
                    return new MsgRxdGpiTriggerStart.ReceivedInfo(msgBody);
            }
        }
        public MsgRxdGpiTriggerStart() : base() { }

        public class ReceivedInfo : PortalAPI.Core.ReceivedInfo
        {
            public GpioParameter.GpioPort GpiPort
            {
                get
                {
                    GpioParameter.GpioPort result = GpioParameter.GpioPort.Port1;
                    if (buff.Length < 1)
                        return result;
                    // The byte is cast straight to the enum with no range check, so values not
                    // listed in the enum produce unnamed enum values.
                    result = (GpioParameter.GpioPort)buff[0];
                    return result;
                }
            }
            public GpioParameter.GpioLevel Level
            {
                get
                {
                    GpioParameter.GpioLevel result = GpioParameter.GpioLevel.Low;
                    if (buff.Length < 2)
                        return result;
                    result = (GpioParameter.GpioLevel)buff[1];
                    return result;
                }
            }
            public DateTime UTC
            {
                get
                {
                    DateTime result = DateTime.MinValue;
                    if (buff.Length < 10)
                        return result;
                    // Bytes 2 to 5 hold big-endian whole seconds since the Unix epoch, and bytes 6
                    // to 9 hold a sub-second part counted in microseconds.
                    int s = ((byte)buff[2] << 24) + (buff[3] << 16) + (buff[4] << 8) + buff[5];
                    int m = ((byte)buff[6] << 24) + (buff[7] << 16) + (buff[8] << 8) + buff[9];

                    // One tick is 100 ns, so seconds scale by 10,000,000 and microseconds by 10.
                    // For example, s = 1 and m = 500000 give 15,000,000 ticks, which is 1.5 s
                    // after the epoch.
                    Int64 timeTicks = (long)s * 10000000 + (long)m * 10;

                    result = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc).AddTicks(timeTicks);
                    return result;
                }
            }
            public ReceivedInfo(byte[] buff)
                : base(buff) { }
        }
    }
}
