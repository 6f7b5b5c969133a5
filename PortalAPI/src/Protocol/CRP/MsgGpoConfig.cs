/*
 * Serialises a list of GPO port settings into port/level byte pairs for a configuration request,
 * and reads the reply's first byte as the result. StatusCode reports Timeout while rxData is null,
 * then Success for result 0 and Failed for any other value.
 */
using System.Collections.Generic;
using PortalAPI.Protocol.CRP;
using PortalAPI.EntityClass;

namespace PortalAPI.Protocol.CRP
{
    public class MsgGpoConfig : BaseMessage
    {
        /// <summary>
        /// The getter overwrites statusCode whenever rxData is present, so a value set here is not
        /// what it reports.
        /// </summary>
        public override MsgStatusCode StatusCode
        {
            get
            {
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
                    return new ReceivedInfo(msgBody);
                }
            }
        }

        public MsgGpoConfig(List<GpioParameter> gpioParam)
        {
            // Each entry takes two bytes, in list order, so an empty list yields an empty body.
            msgBody = new byte[gpioParam.Count * 2];
            int index = 0;
            foreach(GpioParameter param in gpioParam)
            {
                // The port is sent one-based, so GpioPort value 0 goes out as 1. The level is sent
                // as its enum value in one byte.
                msgBody[index] = (byte)(param.Port + 1);
                ++index;
                msgBody[index] = (byte)param.Level;
                ++index;
            }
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
                    byte ret = 0;
                    // An empty reply reads as 0, which StatusCode treats as Success.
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
