/*
 * Builds a 7-byte body that enables or disables the gate's reader-client connection, and parses
 * the one-byte result. Enabling writes 0x01, the four dotted IP octets and the port in big-endian
 * order. Disabling writes 0x02 followed by six zero bytes.
 */
using System;
using PortalAPI.EntityClass;


namespace PortalAPI.Protocol.GRP
{
    public class Gate_ReaderClientConfig:BaseMessage
    {
        public ReceivedInfo ReceivedMessage
        {
            get
            {
                byte[] data = Decode.getRxMessageData(this.rxData);
                if (data == null)
                {
                    return null;
                }
                else
                {
                    return new ReceivedInfo(data);
                }

            }
        }

        public Gate_ReaderClientConfig(Gate_ReaderClientParameter param)
        {
            if (param.IsEnable)
            {
                this.msgBody = new byte[7];
                int index = 0;
                this.msgBody[index] = 0x01;
                index += 1;
                string[] strIP = param.IP.Split('.');
                foreach (string str in strIP)
                {
                    this.msgBody[index] = byte.Parse(str);
                    index++;
                }
                this.msgBody[index] = (byte)((param.Port >> 8) & 0xff);
                index++;
                this.msgBody[index] = (byte)(param.Port & 0xff);
            }
            else
            {
                // The body is still 7 bytes when disabling, and everything after the 0x02 code
                // stays 0.
                this.msgBody = new byte[7];
                this.msgBody[0] = 0x02;
            }
        }

        public class ReceivedInfo : Core.ReceivedInfo
        {
            /// <summary>
            /// gate receiver the config command result.
            ///0--success
            ///1--fail
            ///2--invalid parameter
            ///30x55--unsupport command
            /// </summary>
            public byte ConfigResult
            {
                get
                {
                    // An empty payload gives 0, the same as a result byte of 0.
                    byte result = 0;
                    if (buff.Length > 0)
                        result = buff[0];
                    return result;
                }
            }

            public ReceivedInfo(byte[] buff)
                : base(buff)
            {
            }
        }
    }
}
