/*
 * Queries the IR trigger interval for a single antenna and reads it from the reply. The
 * constructor sets no body of its own. ReceivedMessage decodes rxData and wraps the payload; it
 * returns null when decoding yields nothing. The interval sits at offset 1 of the payload, and
 * offset 0 is not read.
 */
using System;

/*功能：
 * 查询红外在同一天线的触发间隔时间。
 * 
 * CMD:0x89
 * 
 * 
 * ##########################获取相同天线的红外触发间隔时间命令格式#####################################
 * | CMD | LEN |Parameter |
 * |-----------------------------------------------------------------------------------------------------------------------|
 * | 0x89 | 0x01 | 无参数 |
 * ##################################读取成功收/发的格式#######################################
 * 
 * 
 * Tx--|CMD | Len |Parameter |
 *      |0x89 |0x01 |无参数 |
 * 
 * Rx--|CMD |Len |Parameter |
 *      |0x89 |0x02 |时间 |
 *      | |1B | 1 Byte |
 * 
 */
namespace PortalAPI.Protocol.GRP
{
    public class Gate_IrDelayQuery : BaseMessage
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

        /// <summary>
        /// No msgBody is assigned here, so the body is whatever BaseMessage leaves in place.
        /// </summary>
        public Gate_IrDelayQuery()
        {
        }


        public class ReceivedInfo : Core.ReceivedInfo
        {
            /// <summary>
            /// 时间间隔
            /// </summary>
            public byte Time
            {
                get
                {
                    // The interval is taken from offset 1, not 0. A payload of 0 or 1 byte gives
                    // 0.
                    byte result = 0;
                    if (this.buff.Length > 1)
                        result = this.buff[1];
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
