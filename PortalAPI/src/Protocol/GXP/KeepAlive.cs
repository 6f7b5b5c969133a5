/*
 * Builds and parses four-byte keep-alive bodies that carry a message serial number. Each class
 * packs the serial big-endian in its int constructor, and its nested ReceivedInfo unpacks the same
 * four bytes from msgBody. The parameterless constructors leave msgBody unset, and ReceivedMessage
 * returns null while it stays unset.
 */
using PortalAPI.Core;

namespace PortalAPI.Protocol.GXP
{
    public class MsgKeepAlive : BaseMessage
    {
        public MsgKeepAlive()
        {
        }

        public MsgKeepAlive(int msgSerialNumber)
        {
            msgBody = new byte[4];
            // Serial 258 packs as 00 00 01 02. A negative serial keeps its sign bit in the top bit
            // of byte 0.
            msgBody[0] = (byte)(msgSerialNumber >> 24);
            msgBody[1] = (byte)((msgSerialNumber >> 16) & 0xFF);
            msgBody[2] = (byte)((msgSerialNumber >> 8) & 0xFF);
            msgBody[3] = (byte)(msgSerialNumber & 0xFF);
        }

        public MsgKeepAlive.ReceivedInfo ReceivedMessage
        {
            get
            {
                if (msgBody == null)
                {
                    return null;
                }
                return new MsgKeepAlive.ReceivedInfo(msgBody);
            }
        }

        public class ReceivedInfo : PortalAPI.Core.ReceivedInfo
        {
            public ReceivedInfo(byte[] buff)
                : base(buff)
            {
            }

            public int MsgSerialNumber
            {
                get
                {
                    int serialNumber = 0;
                    // Fewer than four bytes gives 0. A first byte of 0x80 or more shifts into the
                    // sign bit, so the result is negative and matches the int that was packed.
                    if (buff.Length >= 4)
                        serialNumber = (buff[0] << 24) + (buff[1] << 16) + (buff[2] << 8) + buff[3];
                    return serialNumber;
                }
            }
        }
    }

    /// <summary>
    /// Uses the same four-byte serial layout as MsgKeepAlive, under its own message type.
    /// </summary>
    public class MsgRxdKeepAlive : BaseMessage
    {
        public MsgRxdKeepAlive()
        {
        }

        public MsgRxdKeepAlive(int msgSerialNumber)
        {
            msgBody = new byte[4];
            msgBody[0] = (byte)(msgSerialNumber >> 24);
            msgBody[1] = (byte)((msgSerialNumber >> 16) & 0xFF);
            msgBody[2] = (byte)((msgSerialNumber >> 8) & 0xFF);
            msgBody[3] = (byte)(msgSerialNumber & 0xFF);
        }

        public MsgRxdKeepAlive.ReceivedInfo ReceivedMessage
        {
            get
            {
                if (msgBody == null)
                {
                    return null;
                }
                return new MsgRxdKeepAlive.ReceivedInfo(msgBody);
            }
        }

        public class ReceivedInfo : PortalAPI.Core.ReceivedInfo
        {
            public ReceivedInfo(byte[] buff)
                : base(buff)
            {
            }

            public int MsgSerialNumber
            {
                get
                {
                    int serialNumber = 0;
                    // As in MsgKeepAlive, the four bytes are read big-endian, and a shorter body
                    // gives 0.
                    if (buff.Length >= 4)
                        serialNumber = (buff[0] << 24) + (buff[1] << 16) + (buff[2] << 8) + buff[3];
                    return serialNumber;
                }
            }
        }
    }
}
