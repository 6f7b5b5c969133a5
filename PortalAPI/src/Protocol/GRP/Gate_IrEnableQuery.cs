/*功能：
  * 查询红外触发参数。
  * 
  * CMD:0x87
  * 
  * 
  * ##########################查询红外触发参数的命令格式#####################################
  * | CMD | LEN |Parameter |
  * |-----------------------------------------------------------------|
  * | 0x87 | 0x00 | 无参数 |
  * ##################################读取成功收/发的格式#######################################
  * 
  * 
  * Tx--|CMD | Len |Parameter |
  *      |0x87 |0x00 |无参数 |
  * 
  * Rx--|CMD |Len |Parameter |
  *      |0x87 |0x03 |红外触发使能 |	报警输出方向	|红外触发有效信号时间间隔 |
  *      | |1B |	1B	| 1B	|
  * 
  */
namespace PortalAPI.Protocol.GRP
{
    /// <summary>
    /// Sends a query with no parameters and decodes the reply into three bytes: the IR enable flag,
    /// the alarm direction and the valid-signal interval. These are read from payload offsets 1, 2
    /// and 3, and offset 0 is not read. ReceivedMessage returns null when Decode.getRxMessageData
    /// finds no payload.
    /// </summary>
    public class Gate_IrEnableQuery : BaseMessage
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
        /// No msgBody is assigned, so the body is whatever BaseMessage leaves in place.
        /// </summary>
        public Gate_IrEnableQuery()
        {
        }


        public class ReceivedInfo : Core.ReceivedInfo
        {
            /// <summary>
            /// 红外触发参数
            /// 
            ///  0–禁用红外触发读标签。
            ///  1-启用红外触发读标签。
            /// </summary>
            public byte Enable
            {
                get
                {
                    // Each getter requires the length to exceed its own offset, so every missing
                    // field reads as 0. For example, a 3-byte payload fills Enable and AlarmDirect
                    // but leaves IrDelayTime at 0.
                    byte result = 0;
                    if (this.buff.Length > 1)
                        result = this.buff[1];
                    return result;
                }
            }
            /// <summary>
            /// 报警方向，该位用于警告门禁的进出方向。
            ///  0–进出都警告，不区分进出方向。
            ///  1-入口警告，只警告入口方向。
            ///  2-出口警告，只警告出口方向
            /// </summary>
            public byte AlarmDirect
            {
                get
                {
                    // A missing direction byte reads as 0, the same as the "warn both directions"
                    // value.
                    byte result = 0;
                    if (this.buff.Length > 2)
                        result = this.buff[2];
                    return result;
                }
            }
            /// <summary>
            /// 检测有效时间间隔，该时间内的红外触发均为有效信号，
            /// 超过该时间不触发读标签动作，该功能可以防止多人同时通过门禁。
            /// 如果该参数为0，系统不对该时间间隔进行限制。
            /// 0–不启用该功能。
            /// 其他值–红外同一天线检测间隔时间。
            /// </summary>
            public byte IrDelayTime
            {
                get
                {
                    // A missing byte reads as 0, the same as the "feature off" value listed in the
                    // summary.
                    byte result = 0;
                    if (this.buff.Length > 3)
                        result = this.buff[3];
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
