/*
 * Serialises a dictionary of EPC baseband parameters into code/value byte pairs for a
 * configuration request, and reads the reply's first byte as the result. StatusCode gives Timeout
 * while rxData is null, then Success for result 0 and Failed for any other value.
 */
using System.Collections.Generic;
using PortalAPI.EntityClass;

namespace PortalAPI.Protocol.CRP
{
    public class MsgEpcBasebandParameterConfig : BaseMessage
    {
        /// <summary>
        /// statusCode is rewritten on each read while rxData is present, so the setter's value does
        /// not survive.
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

        public MsgEpcBasebandParameterConfig(Dictionary<PortalAPI.EntityClass.EpcBasebandParam, byte> paramList)
        {
            // Each entry takes two bytes, so an empty dictionary produces an empty body.
            msgBody = new byte[paramList.Count * 2];
            int index = 0;
            // Pairs follow the dictionary's enumeration order. For example, {Q: 4, Session: 1}
            // enumerated in that order becomes [code of Q, 4, code of Session, 1], where each code
            // is the enum value cut to a byte.
            foreach (PortalAPI.EntityClass.EpcBasebandParam param in paramList.Keys)
            {
                byte paramValue = (byte)param;
                msgBody[index] = paramValue;
                index++;
                // The value is looked up with a key rebuilt from its byte code, so the lookup only
                // matches keys whose enum values fit in a byte.
                msgBody[index] = paramList[(PortalAPI.EntityClass.EpcBasebandParam)paramValue];
                index++;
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
                    // An empty reply yields 0, which counts as Success.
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
