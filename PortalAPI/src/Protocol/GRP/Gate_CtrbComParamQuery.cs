/*
 * Sends a query with an empty body for the gate's serial baud rate and network address, and parses
 * both from the reply. The rate code at index 1 is decoded with the same 1 to 5 table that
 * Gate_CtrbComParamConfig writes, and the address is at index 2.
 */
using System;
using PortalAPI.Core;

namespace PortalAPI.Protocol.GRP
{
    /// <summary>
    /// gate通讯参数查询指令，查询波特率和网络地址
    /// </summary>
    public class Gate_CtrbComParamQuery : BaseMessage
    {
        /// <summary>
        /// gate查询串口通讯波特率和网络地址命令
        /// </summary>
        public Gate_CtrbComParamQuery()
        {
        }

        public ReceivedInfo ReceivedMessage
        {
            get
            {
                byte[] buff = Decode.getRxMessageData(this.rxData);
                if (buff == null) return null;
                return new ReceivedInfo(buff);
            }
        }
        /// <summary>
        /// Gate_CtrbComParamQuery命令响应
        /// </summary>
        public class ReceivedInfo : PortalAPI.Core.ReceivedInfo
        {
            public ReceivedInfo(byte[] buff)
                : base(buff)
            {
            }
            public Byte Address
            {
                get
                {
                    // A payload shorter than three bytes gives address 0, which cannot be told
                    // apart from a real address 0.
                    if (this.buff.Length >= 3)
                        return this.buff[0x02];
                    return 0;
                }
            }
            public BaudRate BaudRate
            {
                get
                {
                    // R115200 is the fallback. It is returned for a payload under two bytes and
                    // for any code outside 1 to 5, so an unknown code 9 reads the same as code 3.
                    BaudRate br = BaudRate.R115200;
                    if (this.buff.Length >= 0x02)
                    {
                        // Each code maps back to the rate the config command encodes with it; code
                        // 4, for example, gives R230400.
                        switch (this.buff[1])
                        {
                            case 1:
                                br = BaudRate.R19200;
                                break;
                            case 2:
                                br = BaudRate.R38400;
                                break;
                            case 3:
                                br = BaudRate.R115200;
                                break;
                            case 4:
                                br = BaudRate.R230400;
                                break;
                            case 5:
                                br = BaudRate.R460800;
                                break;
                        }
                    }
                    return br;
                }
            }
        }
    }
}
