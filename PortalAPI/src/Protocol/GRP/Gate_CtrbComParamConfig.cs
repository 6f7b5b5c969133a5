/*
 * Encodes a gate serial baud rate and network address into a two-byte setting command, and reads a
 * one-byte result from the reply. The rate codes written here are the same 1 to 5 that
 * Gate_CtrbComParamQuery maps back, so the two switches must change together.
 */
using PortalAPI.Core;

namespace PortalAPI.Protocol.GRP
{
    /// <summary>
    /// gate通讯参数设置指令，设置波特率和网络地址
    /// </summary>
    public class Gate_CtrbComParamConfig : BaseMessage
    {
        /// <summary>
        /// gate设置串口通讯波特率和网络地址
        /// </summary>
        /// <param name="baudrate">波特率</param>
        /// <param name="address">网络地址</param>
        public Gate_CtrbComParamConfig(BaudRate baudrate, byte address)
        {
            this.msgBody = new byte[2];
            // Byte 0 is a rate code, from 1 for 19200 up to 5 for 460800. A BaudRate value outside
            // these five cases matches no branch and leaves byte 0 at 0.
            switch (baudrate)
            {
                case BaudRate.R19200:
                    this.msgBody[0] = (byte)1;
                    break;
                case BaudRate.R38400:
                    this.msgBody[0] = (byte)2;
                    break;
                case BaudRate.R115200:
                    this.msgBody[0] = (byte)3;
                    break;
                case BaudRate.R230400:
                    this.msgBody[0] = (byte)4;
                    break;
                case BaudRate.R460800:
                    this.msgBody[0] = (byte)5;
                    break;
            }
            // Byte 1 is the address exactly as given, with no range check.
            this.msgBody[1] = address;
        }

        public ReceivedInfo ReceivedMessage
        {
            get
            {
                byte[] buff = Decode.getRxMessageData(this.rxData);
                // A null decoded payload gives a null ReceivedMessage.
                if (buff == null) return null;
                return new ReceivedInfo(buff);
            }
        }
        /// <summary>
        /// Gate_CtrbComParamConfig命令响应
        /// </summary>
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
                    byte result = 0;
                    // An empty payload reads as result 0.
                    if (this.buff.Length >= 1)
                        result = this.buff[0];
                    return result;
                }
            }
        }
    }
}
