/*
 * Packs a big-endian four-byte serial number and an update package into a request. It decodes the
 * reply as a serial number in bytes 0..3 followed by a result byte at index 4. StatusCode reports
 * Timeout while rxData is null, then Success when the result is 0 and Failed for any other value.
 * The reply's serial number uses the same byte order the constructor writes.
 */
using System;

namespace PortalAPI.Protocol.CRP
{
    public class MsgFirmwareUpgrade : BaseMessage
    {
        /// <summary>
        /// Because the getter rewrites statusCode whenever rxData is present, a value assigned
        /// through the setter is not what gets reported.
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

        public MsgFirmwareUpgrade(PortalAPI.EntityClass.Gate_CtrbUpdataAppPackage package)
        {
            // The length is 4 bytes for the serial number plus the package size. A null package
            // leaves only the serial number in the body.
            int index = 4;
            if (package.UpdataPackage != null)
            {
                index += package.UpdataPackage.Length;
            }

            msgBody = new byte[index];
            // Writes the most significant byte first, so a serial number of 0x0A0B0C0D is sent as
            // 0A 0B 0C 0D.
            msgBody[0] = (byte)((package.SerialNumber >> 24) & 0xFF);
            msgBody[1] = (byte)((package.SerialNumber >> 16) & 0xFF);
            msgBody[2] = (byte)((package.SerialNumber >> 8) & 0xFF);
            msgBody[3] = (byte)((package.SerialNumber >> 0) & 0xFF);

            if (package.UpdataPackage != null)
            {
                // The package follows the serial number, so a 50-byte package occupies
                // msgBody[4..53].
                Array.Copy(package.UpdataPackage, 0, msgBody, 4, package.UpdataPackage.Length);
            }
        }

        public class ReceivedInfo : Core.ReceivedInfo
        {
            public ReceivedInfo(byte[] buff)
                : base(buff)
            {
            }

            public UInt32 SerialNumber
            {
                get
                {
                    UInt32 ret = 0;
                    if (buff.Length >= 4)
                    {
                        // Rebuilds a big-endian value from bytes 0..3, or returns 0 when fewer
                        // than four bytes are present.
                        ret = (UInt32)((((UInt32)buff[0]) << 24) + (((UInt32)buff[1]) << 16) + (((UInt32)buff[2]) << 8) + ((UInt32)buff[3]));
                    }

                    return ret;
                }
            }

            public byte ConfigResult
            {
                get
                {
                    byte ret = 0;
                    // Index 4 is the first byte after the serial number. A reply of four bytes or
                    // fewer reads as 0, which StatusCode maps to Success.
                    if (buff.Length >= 5)
                    {
                        ret = buff[4];
                    }

                    return ret;
                }
            }
        }
    }
}
