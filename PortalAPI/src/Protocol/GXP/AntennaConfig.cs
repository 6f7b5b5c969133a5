/*
 * Builds request bodies for antenna selection and tag-report parameter settings, and parses the
 * reader's replies to them. Each message class fills msgBody in its constructor. Its nested
 * ReceivedInfo reads whatever bytes msgBody holds at the moment ReceivedMessage is called. The two
 * configuration messages share one StatusCode rule: no rxData means Timeout, otherwise a first
 * reply byte of 0 means Success and any other value means Failed. The query message sets no body
 * of its own and decodes a repeat time and an RSSI byte from the reply.
 */
using System;
using PortalAPI.Core;

namespace PortalAPI.Protocol.GXP
{
    public class MsgAntennaConfig : BaseMessage
    {
        public MsgAntennaConfig(uint antenna)
        {
            // The antenna value goes out big-endian, so 0x00000005 becomes 00 00 00 05.
            msgBody = new byte[4] {(byte)(antenna >> 24),(byte)(antenna >> 16),(byte)(antenna >> 8),(byte)antenna };
        }

        public override MsgStatusCode StatusCode
        {
            get
            {
                // Timeout is returned without being stored, so the statusCode field keeps its
                // earlier value while rxData is null.
                if (rxData == null)
                    return MsgStatusCode.Timeout;

                // Once rxData is present, the result is recomputed on every read, overwriting any
                // value assigned through the setter.
                if (ReceivedMessage.ConfigResult == 0)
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
        
        public MsgAntennaConfig.ReceivedInfo ReceivedMessage
        {
            get
            {
                // The reply is decoded from msgBody rather than from rxData.
                if (msgBody == null)
                {
                    return null;
                }
                return new MsgAntennaConfig.ReceivedInfo(msgBody);
            }
        }

        public class ReceivedInfo : PortalAPI.Core.ReceivedInfo
        {
            public ReceivedInfo(byte[] buff)
                : base(buff)
            {
            }

            public byte ConfigResult
            {
                get
                {
                    // An empty body yields 0, which StatusCode reads as Success.
                    byte code = 0;
                    if (buff.Length >= 1)
                        code = buff[0];
                    return code;
                }
            }
        }
    }

    public class MsgTagReportParamConfig : BaseMessage
    {
        public MsgTagReportParamConfig(UInt16 time, byte rssi)
        {
            // The body is two tagged fields: 0x01 followed by the time big-endian, then 0x02
            // followed by the RSSI byte. For example, time 300 and rssi 0x50 give 01 01 2C 02 50.
            msgBody = new byte[5] { 0x01, (byte)(time >> 8 & 0xFF), (byte)(time & 0xFF), 0x02, rssi };
        }

        public override MsgStatusCode StatusCode
        {
            get
            {
                if (rxData == null)
                    return MsgStatusCode.Timeout;

                if (ReceivedMessage.ConfigResult == 0)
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

        public MsgTagReportParamConfig.ReceivedInfo ReceivedMessage
        {
            get
            {
                if (msgBody == null)
                {
                    return null;
                }
                return new MsgTagReportParamConfig.ReceivedInfo(msgBody);
            }
        }

        public class ReceivedInfo : PortalAPI.Core.ReceivedInfo
        {
            public ReceivedInfo(byte[] buff)
                : base(buff)
            {
            }

            public byte ConfigResult
            {
                get
                {
                    byte code = 0;
                    if (buff.Length >= 1)
                        code = buff[0];
                    return code;
                }
            }
        }
    }

    public class MsgTagReportParamQuery : BaseMessage
    {
        public MsgTagReportParamQuery()
        {
        }

        public MsgTagReportParamQuery.ReceivedInfo ReceivedMessage
        {
            get
            {
                if (msgBody == null)
                {
                    return null;
                }
                return new MsgTagReportParamQuery.ReceivedInfo(msgBody);
            }
        }

        public class ReceivedInfo : PortalAPI.Core.ReceivedInfo
        {
            public ReceivedInfo(byte[] buff)
                : base(buff)
            {
            }

            public UInt16 repeatTime
            {
                get
                {
                    UInt16 time = 0;
                    // The reply carries no tag bytes: bytes 0-1 are the time big-endian and byte 2
                    // is the RSSI. Both properties return 0 unless at least three bytes are
                    // present.
                    if (buff.Length >= 1 + 2)
                        time = (UInt16)(((UInt16)buff[0] << 8) | (UInt16)buff[1]);
                    return time;
                }
            }
            public byte rssi
            {
                get
                {
                    byte __rssi = 0;

                    if (buff.Length >= 1 + 2)
                        __rssi = buff[2];
                    return __rssi;
                }
            }
        }
    }
}
