/*
 * Holds GXP reader commands: stop, firmware and baseband upgrade, Wiegand parameter set and query,
 * standing-wave (SWR) query and carrier-wave output. Each constructor packs its request fields
 * big-endian into the inherited msgBody. Each ReceivedMessage wraps msgBody in a nested
 * ReceivedInfo that reads fields at fixed offsets. Where a class overrides StatusCode, it reports
 * Timeout when rxData is null, and otherwise Success or Failed from one result byte. Readers
 * return 0 or default values when the buffer is too short, except MsgCarrierWave.Result.
 */
using System;
using PortalAPI.Core;
using PortalAPI.EntityClass;

namespace PortalAPI.Protocol.GXP
{
    public class MsgStop : BaseMessage
    {
        public MsgStop()
            : base()
        {
            // Sets the inherited isReturn flag to false; no other constructor in this file sets
            // it.
            isReturn = false;
        }

        public override MsgStatusCode StatusCode
        {
            get
            {
                // The getter recomputes the status on every call, so a value passed to the setter
                // is overwritten or bypassed the next time it is read.
                if (rxData == null) return MsgStatusCode.Timeout;
                if (ReceivedMessage.ConfigResult == 0) statusCode = MsgStatusCode.Success;
                else statusCode = MsgStatusCode.Failed;
                return statusCode;
            }
            set { statusCode = value; }
        }

        public ReceivedInfo ReceivedMessage
        {
            get
            {
                // Returns null when no body is set; otherwise a new ReceivedInfo over the same
                // array on each access.
                if (msgBody == null) return null;
                return new ReceivedInfo(msgBody);
            }
        }

        public class ReceivedInfo : PortalAPI.Core.ReceivedInfo
        {
            public ReceivedInfo(byte[] buff)
                : base(buff) { }
            public byte ConfigResult
            {
                get
                {
                    byte result = 0;
                    // A reply shorter than one byte yields 0, which StatusCode treats as Success.
                    if (buff.Length >= 1) result = buff[0];
                    return result;
                }
            }
        }
    }

    public class MsgFirmwareUpgrade : BaseMessage
    {
        public MsgFirmwareUpgrade(Gate_CtrbUpdataAppPackage package)
        {
            // The body is a four-byte serial number followed by the package bytes; a null package
            // gives a serial-only, four-byte body.
            int msgLen = 4;
            if (package.UpdataPackage != null) msgLen += package.UpdataPackage.Length;
            msgBody = new byte[msgLen];
            // Big-endian split: serial 0x01020304 becomes bytes 01 02 03 04.
            msgBody[0] = (byte)((package.SerialNumber>>24)&0xff);
            msgBody[1] = (byte)((package.SerialNumber>>16)&0xff);
            msgBody[2] = (byte)((package.SerialNumber>>8)&0xff);
            msgBody[3] = (byte)((package.SerialNumber)&0xff); 
            if (package.UpdataPackage != null)
                Array.Copy(package.UpdataPackage, 0, msgBody, 4, package.UpdataPackage.Length);
        }
        public override MsgStatusCode StatusCode
        {
            get
            {
                if (rxData == null) return MsgStatusCode.Timeout;
                if (ReceivedMessage.ConfigResult == 0) statusCode = MsgStatusCode.Success;
                else statusCode = MsgStatusCode.Failed;
                return statusCode;
            }
            set { statusCode = value; }
        }

        public ReceivedInfo ReceivedMessage
        {
            get
            {
                if (msgBody == null) return null;
                return new ReceivedInfo(msgBody);
            }
        }

        public class ReceivedInfo : PortalAPI.Core.ReceivedInfo
        {
            public ReceivedInfo(byte[] buff)
                : base(buff) { }
            public UInt32 SerialNumber
            {
                get
                {
                    UInt32 result = 0;
                    // Rebuilds the serial big-endian from bytes 0–3, so it mirrors the encoding in
                    // the constructor; shorter buffers give 0.
                    if (buff.Length >= 4) result =(UInt32) (((uint)buff[0] << 24) + ((uint)buff[1] << 16) + ((uint)buff[2] << 8) + buff[3]);
                    return result;
                }
            }
            public byte ConfigResult
            {
                get
                {
                    byte result = 0;
                    // The result byte comes after the echoed serial, at offset 4; a reply of four
                    // bytes or fewer gives 0, read as Success.
                    if (buff.Length >= 5) result = buff[4];
                    return result;
                }
            }
        }
    }

    public class MsgBasebandUpgrade : BaseMessage
    {
        /// <summary>
        /// Same layout as MsgFirmwareUpgrade: a big-endian serial in bytes 0–3, then the package
        /// copied from offset 4.
        /// </summary>
        public MsgBasebandUpgrade(Gate_CtrbUpdataAppPackage package)
        {
            int msgLen = 4;
            if (package.UpdataPackage != null) msgLen += package.UpdataPackage.Length;
            msgBody = new byte[msgLen];
            msgBody[0] = (byte)((package.SerialNumber >> 24) & 0xff);
            msgBody[1] = (byte)((package.SerialNumber >> 16) & 0xff);
            msgBody[2] = (byte)((package.SerialNumber >> 8) & 0xff);
            msgBody[3] = (byte)((package.SerialNumber) & 0xff);

            if (package.UpdataPackage != null) 
                Array.Copy(package.UpdataPackage, 0, msgBody, 4, package.UpdataPackage.Length);
        }
        public override MsgStatusCode StatusCode
        {
            get
            {
                if (rxData == null) return MsgStatusCode.Timeout;
                if (ReceivedMessage.ConfigResult == 0) statusCode = MsgStatusCode.Success;
                else statusCode = MsgStatusCode.Failed;
                return statusCode;
            }
            set { statusCode = value; }
        }

        public ReceivedInfo ReceivedMessage
        {
            get
            {
                if (msgBody == null) return null;
                return new ReceivedInfo(msgBody);
            }
        }

        public class ReceivedInfo : PortalAPI.Core.ReceivedInfo
        {
            public ReceivedInfo(byte[] buff)
                : base(buff) { }
            public UInt32 SerialNumber
            {
                get
                {
                    UInt32 result = 0;
                    // Serial is reassembled big-endian from bytes 0–3; a reply shorter than four
                    // bytes gives 0.
                    if (buff.Length >= 4) result =(UInt32)(((uint)buff[0] << 24) + ((uint)buff[1] << 16) + ((uint)buff[2] << 8) + buff[3]);
                    return result;
                }
            }
            public byte ConfigResult
            {
                get
                {
                    byte result = 0;
                    // Offset 4 holds the result; without it the value defaults to 0.
                    if (buff.Length >= 5) result = buff[4];
                    return result;
                }
            }
        }
    }

    /// <summary>
    /// The three fields map one byte each onto the Wiegand config and query bodies, in the order
    /// enable, format, content.
    /// </summary>
    public class WGParameter
    {
        public enum WGEnable : int
        {
            disable=0,
            enable=1,
        }
        public enum WGConnFormat : int
        {            
            WG_26=0,
            WG_34=1,
            WG_66=2,
        }
        public enum TransContent : int
        {
            EPC_Tail = 0,
            TID_Tail = 1,
        }
        public WGParameter.WGEnable isenable;
        public WGParameter.WGConnFormat format;
        public WGParameter.TransContent transcontent;
    }

    public class MsgWGParamConfig : BaseMessage
    {
        public MsgWGParamConfig(WGParameter wgParam)
        {
            // Fixed three-byte body: enable flag, format, content, each cast straight from its
            // enum value.
            msgBody = new byte[3];
            int pos = 0;
            msgBody[pos] = (byte)wgParam.isenable;
            pos++;
            msgBody[pos] = (byte)wgParam.format;
            pos++;
            msgBody[pos] = (byte)wgParam.transcontent;
        }
        public override MsgStatusCode StatusCode
        {
            get
            {
                if (rxData == null) return MsgStatusCode.Timeout;
                if (ReceivedMessage.ConfigResult == 0) statusCode = MsgStatusCode.Success;
                else statusCode = MsgStatusCode.Failed;
                return statusCode;
            }
            set { statusCode = value; }
        }

        public ReceivedInfo ReceivedMessage
        {
            get
            {
                if (msgBody == null) return null;
                return new ReceivedInfo(msgBody);
            }
        }

        public class ReceivedInfo : PortalAPI.Core.ReceivedInfo
        {
            public ReceivedInfo(byte[] buff)
                : base(buff) { }
            public byte ConfigResult
            {
                get
                {
                    byte result = 0;
                    if (buff.Length >= 1) result = buff[0];
                    return result;
                }
            }
        }
    }
    public class MsgWGParamQuery : BaseMessage
    {
        public MsgWGParamQuery()
        { }

        public ReceivedInfo ReceivedMessage
        {
            get
            {
                if (msgBody == null) return null;
                return new ReceivedInfo(msgBody);
            }
        }

        public class ReceivedInfo : PortalAPI.Core.ReceivedInfo
        {
            public ReceivedInfo(byte[] buff)
                : base(buff) { }
            public WGParameter wgparam
            {
                get
                {
                    WGParameter wgparam = new WGParameter();
                    // A reply shorter than three bytes leaves every field at its enum default
                    // (disable, WG_26, EPC_Tail); the casts do not check that a byte matches a
                    // defined member.
                    if (buff.Length >= 3)
                    {
                        wgparam.isenable = (WGParameter.WGEnable)buff[0];
                        wgparam.format = (WGParameter.WGConnFormat)buff[1];
                        wgparam.transcontent = (WGParameter.TransContent)buff[2];
                    }
                    return wgparam;
                }
            }
        }
    }
    public class MsgSWRQuery : BaseMessage
    {
        public MsgSWRQuery()
        { }

        public ReceivedInfo ReceivedMessage
        {
            get
            {
                if (msgBody == null) return null;
                return new ReceivedInfo(msgBody);
            }
        }

        public class ReceivedInfo : PortalAPI.Core.ReceivedInfo
        {
            public ReceivedInfo(byte[] buff)
                : base(buff) { }
            public ushort Forward
            {
                get
                {
                    // Forward is byte 0 of the reply, widened to ushort; an empty reply gives 0.
                    if (buff.Length == 0)
                        return 0;
                    else
                        return buff[0];
                }
            }
            public ushort BackWord
            {
                get
                {
                    // BackWord is byte 1; a reply of one byte or none gives 0.
                    if (buff.Length <=1)
                        return 0;
                    else
                        return buff[1];
                }
            }
        }
    }
    public class MsgCarrierWave : BaseMessage
    {
        /// <summary>发送CW命令</summary>
        /// <param name="ant">天线</param>
        /// <param name="freq">频点索引</param>
        public MsgCarrierWave(uint ant,byte freq)
        {
            // Five-byte body: the antenna as a big-endian uint32, then the frequency index byte.
            // For example, ant 1 and freq 3 give 00 00 00 01 03.
            msgBody = new byte[5];
            msgBody[0] = (byte)(ant >> 24);
            msgBody[1] = (byte)(ant >> 16);
            msgBody[2] = (byte)(ant >> 8);
            msgBody[3] = (byte)ant;
            msgBody[4] = freq;
        }
        public ReceivedInfo ReceivedMessage
        {
            get
            {
                if (msgBody == null) return null;
                return new ReceivedInfo(msgBody);
            }
        }

        public class ReceivedInfo : PortalAPI.Core.ReceivedInfo
        {
            public ReceivedInfo(byte[] buff)
                : base(buff) { }
            public ushort Result
            {
                get
                {
                    // Reads the first byte without a length check, so an empty buffer throws
                    // IndexOutOfRangeException.
                    return buff[0];   
                }
            }
        }
    }
}
