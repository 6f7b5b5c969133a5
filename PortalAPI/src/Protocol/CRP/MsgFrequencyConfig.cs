/*
 * Builds a frequency configuration request that either asks for automatic selection or carries an
 * explicit frequency list, and reads the reply's first byte as the result. StatusCode gives
 * Timeout while rxData is null, and otherwise Success for result 0 and Failed for any other value.
 */
using System;
using PortalAPI.EntityClass;

namespace PortalAPI.Protocol.CRP
{
    public class MsgFrequencyConfig : BaseMessage
    {
       /// <summary>
       /// statusCode is recomputed on each read once rxData is present, so the setter's value is
       /// replaced.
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

        public MsgFrequencyConfig(PortalAPI.EntityClass.FrequencyParameter freqParam)
        {
            // Automatic mode sends the single byte 01 and ignores FrequencyList.
            if (freqParam.IsAutoSet)
            {
                msgBody = new byte[1] { 0x01 };
            }
            else
            {
                // Manual mode starts from one byte and adds three header bytes plus the list only
                // when a list is given. A null list sends just 00.
                int len = 1;
                if (freqParam.FrequencyList != null)
                {
                    len += freqParam.FrequencyList.Length + 3;
                }

                msgBody = new byte[len];
                msgBody[0] = 0;
                if (freqParam.FrequencyList != null)
                {
                    int index = 1;
                    // After the mode byte comes 01, then the list length as two big-endian bytes,
                    // then the list. A 5-entry list gives 00 01 00 05 followed by the five bytes,
                    // 9 bytes in all.
                    msgBody[index++] = 1;
                    msgBody[index++] = (byte)((freqParam.FrequencyList.Length >> 8) & 0xFF);
                    msgBody[index++] = (byte)((freqParam.FrequencyList.Length >> 0) & 0xFF);
                    Array.Copy(freqParam.FrequencyList, 0, msgBody, index, freqParam.FrequencyList.Length);
                }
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
                    // An empty reply yields 0, which StatusCode counts as Success.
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
