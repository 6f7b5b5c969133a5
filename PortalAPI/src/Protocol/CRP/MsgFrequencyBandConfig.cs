/*
 * Encodes a frequency region as a one-byte code for a configuration request, and reads the reply's
 * first byte as the result. A second constructor takes extra frequency settings, which it writes
 * only when the region is TEST, producing a ten-byte body. For every other region both
 * constructors produce the same single byte. StatusCode reports Timeout while rxData is null, and
 * otherwise Success for result 0 and Failed for any other value. MsgFrequencyBandQuery decodes the
 * same code table and the TEST layout.
 */
using System;
using PortalAPI.Core;
using PortalAPI.EntityClass;

namespace PortalAPI.Protocol.CRP
{
    public class MsgFrequencyBandConfig : BaseMessage
    {
        /// <summary>
        /// The getter stores and returns a freshly derived code whenever rxData is present, so the
        /// setter's value is replaced then.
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

        public MsgFrequencyBandConfig(FrequencyArea frequencyBand)
        {
            msgBody = new byte[1];

            // The codes are CN1 0, CN2 1, CN3 2, FCC 3, ETSI 4 and TEST 255. FCC and ETSI are not
            // in case order, so keep them paired with their codes when editing.
            switch (frequencyBand)
            {
                    #region Gb pack
                case FrequencyArea.CN1:
                    {
                        msgBody[0] = 0;
                        break;
                    }
                case FrequencyArea.CN2:
                    {
                        msgBody[0] = 1;
                        break;
                    }
                case FrequencyArea.CN3:
                    {
                        msgBody[0] = 2;
                        break;
                    }
                case FrequencyArea.ETSI:
                    {
                        msgBody[0] = 4;
                        break;
                    }
				case FrequencyArea.FCC:
                    {
                        msgBody[0] = 3;
                        break;
                    }
                case FrequencyArea.TEST:
                    {
                        msgBody[0] = 255;
                        break;
                    }
                #endregion
                    // Regions outside the list fall back to 3, the FCC code.
                    default:
                    {
                        msgBody[0] = 3;
                        break;
                    }
            }
        }

        /// <summary>
        /// startfreq, step, num and interval are ignored unless frequencyBand is TEST.
        /// </summary>
        public MsgFrequencyBandConfig(FrequencyArea frequencyBand, UInt32 startfreq, ushort step, int num, int interval)
        {
            msgBody = new byte[1];

            switch (frequencyBand)
            {
                #region Gb pack
                case FrequencyArea.CN1:
                    {
                        msgBody[0] = 0;
                        break;
                    }
                case FrequencyArea.CN2:
                    {
                        msgBody[0] = 1;
                        break;
                    }
                case FrequencyArea.CN3:
                    {
                        msgBody[0] = 2;
                        break;
                    }
                case FrequencyArea.ETSI:
                    {
                        msgBody[0] = 4;
                        break;
                    }
				case FrequencyArea.FCC:
                    {
                        msgBody[0] = 3;
                        break;
                    }
				 case FrequencyArea.TEST:
                    {
                        // TEST replaces the one-byte body with a ten-byte one laid out as follows.
                        // It starts with code 255 and then the byte 1, which the query checks
                        // before decoding. Next comes startfreq in four big-endian bytes, then
                        // step times ten in two big-endian bytes, then num and interval as single
                        // bytes.
                        msgBody = new byte[10];
                        msgBody[0] = 255;
                        msgBody[1] = 1;
                        msgBody[2] = (byte)((startfreq >> 24) & 0xFF);
                        msgBody[3] = (byte)((startfreq >> 16) & 0xFF);
                        msgBody[4] = (byte)((startfreq >> 8) & 0xFF);
                        msgBody[5] = (byte)((startfreq >> 0) & 0xFF);
                        // step * 10 is computed as an int and only its low 16 bits are sent, so
                        // steps above 6553 wrap. A step of 25 gives 250, which is sent as 00 FA.
                        msgBody[6] = (byte)(((step * 10) >> 8) & 0xFF);
                        msgBody[7] = (byte)(((step * 10) >> 0) & 0xFF);
                        // num and interval keep only their low byte, so a num of 300 is sent as
                        // 44.
                        msgBody[8] = (byte)num;
                        msgBody[9] = (byte)interval;
                        break;
                    }
                #endregion
                default:
                    {
                        msgBody[0] = 3;
                        break;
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
                    // An empty reply yields 0, which StatusCode treats as Success.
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
