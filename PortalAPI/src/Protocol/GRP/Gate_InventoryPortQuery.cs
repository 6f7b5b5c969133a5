/*
 * Sends a parameterless query and decodes the reply into a read timeout and a 40-byte antenna
 * table. The body is empty. The reply keeps a leading byte that is not read, the timeout at offset
 * 1 and the table at offsets 2 to 41. Both getters return defaults instead of throwing when the
 * payload is short.
 */
using System;

/*功能：
 * 以查询方式获取当前参数设置。
 * 
 * CMD:0x81
 * 
 * 
 * ##########################获取当前参数设置的命令格式#####################################
 * | CMD | LEN | Parameter |
 * |--------------------------------------------------------------------------------------|
 * | 0x81 | 0x00 |无参数 |
 * ##################################读取成功收/发的格式#######################################
 * 
 * 
 * Tx--|CMD | Len |Parameter |
 *      |0x81 |0x00 |无参数 |
 * 
 * Rx--|CMD |Len |Parameter |
 *      |0x81 |0x29 |Reserved |天线读取超时时间 | 1-20 号天线的参数启用状态 |
 *      | |1B |1B |40B |
 */
namespace PortalAPI.Protocol.GRP
{
    public class Gate_InventoryPortQuery:BaseMessage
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
        public Gate_InventoryPortQuery()
        {
            // An empty body, because this query carries no parameters.
            this.msgBody = new byte[0];
        }

        public class ReceivedInfo : Core.ReceivedInfo
        {
            /// <summary>
            /// 天线读取超时时间
            /// </summary>
            public byte InventoryTime
            {
                get
                {
                    // Offset 0 is skipped and the timeout is read from offset 1. A null buffer or
                    // one of 0 or 1 bytes gives 0.
                    byte result = 0;
                    if (this.buff != null && this.buff.Length > 1)
                        result = this.buff[1];
                    return result;
                }
            }
            /// <summary>
            /// 1-20号天线的参数启用状态。
            /// </summary>
            public byte[] InventoryPorts
            {
                get
                {
                    // A 40-byte array is always returned. It stays all zeros unless the payload
                    // has at least 42 bytes; a 42-byte payload copies offsets 2 to 41.
                    byte[] result = new byte[40];
                    if (this.buff != null && this.buff.Length >= 42)
                    {
                        Array.Copy(this.buff, 2, result, 0, 40);
                    }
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
