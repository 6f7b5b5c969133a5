/*
 * Sends a query with no body bytes and decodes the reply into a frequency region. For the TEST
 * region it also decodes the start frequency, spacing, count and interval that
 * MsgFrequencyBandConfig writes. FrequencyBand falls back to FCC on an empty reply or an unknown
 * code. freqParam returns null unless the reply has the full ten-byte TEST layout.
 */
using System;

namespace PortalAPI.Protocol.CRP
{
    public class MsgFrequencyBandQuery : BaseMessage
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
		
        public MsgFrequencyBandQuery()
        {

        }

        public class ReceivedInfo : Core.ReceivedInfo
        {
            public ReceivedInfo(byte[] buff)
                : base(buff)
            {
            }

            public PortalAPI.EntityClass.FrequencyArea FrequencyBand
            {
                get
                {
                    // FCC is returned for an empty buffer and for any code not in the table, such
                    // as a first byte of 9.
                    PortalAPI.EntityClass.FrequencyArea ret = PortalAPI.EntityClass.FrequencyArea.FCC;
                    if (buff.Length >= 1)
                    {
                        // The codes mirror the config message: 0 CN1, 1 CN2, 2 CN3, 3 FCC, 4 ETSI
                        // and 255 TEST.
                        switch (buff[0])
                        {
                            case 0:
                                {
                                    ret = PortalAPI.EntityClass.FrequencyArea.CN1;
                                    break;
                                }
                            case 1:
                                {
                                    ret = PortalAPI.EntityClass.FrequencyArea.CN2;
                                    break;
                                }
                            case 2:
                                {
                                    ret = PortalAPI.EntityClass.FrequencyArea.CN3;
                                    break;
                                }
                            case 3:
                                {
                                    ret = PortalAPI.EntityClass.FrequencyArea.FCC;
                                    break;
                                }
                             case 4:
                                {
                                    ret = PortalAPI.EntityClass.FrequencyArea.ETSI;
                                    break;
                                }
                            case 255:
                                {
                                    ret = PortalAPI.EntityClass.FrequencyArea.TEST;
                                    break;
                                }
							
                        }// end of switch
                    }

                    return ret;
                }
            }
			     /// <summary>
			     /// Returns null unless buff has at least ten bytes, byte 0 is 255 and byte 1 is 1.
			     /// A ten-byte reply that starts with code 3 still gives null.
			     /// </summary>
			     public PortalAPI.EntityClass.FrequencyParameter freqParam
            {
                get
                {
                    PortalAPI.EntityClass.FrequencyParameter ret = new PortalAPI.EntityClass.FrequencyParameter();
                    if (buff.Length >= 10)
                    {
                        switch (buff[0])
                        {
                            
                            case 255:
                                {
                                    if (buff[1] == 1)
                                    {
                                        // The four big-endian bytes are combined as unsigned and
                                        // then cast to int, so values at or above 0x80000000 come
                                        // out negative.
                                        ret.StartFreq = (int)(((UInt32)buff[2] << 24) | ((UInt32)buff[3] << 16)
                                            | ((UInt32)buff[4] << 8) | buff[5]);
                                        // The sender multiplied the step by ten, so this divides
                                        // by ten using integer division. Bytes 00 FA give 250,
                                        // then 25, and a stored 255 would also give 25.
                                        ret.FreqSpace = (ushort)((UInt16)(buff[6] << 8 | buff[7]) / 10);
                                        // Count and interval are single bytes, so they range from
                                        // 0 to 255.
                                        ret.FreqCount = buff[8];
                                        ret.Interval = buff[9];

                                        return ret;
                                    }
                                    else
                                        return null;
                                }
							default:
                                    return null;
                        }
                    }

                    return null;
                }
            }
        }
    }
}
