/*
 * Decodes a GPI trigger notification into a Gate_GpiTriggerStateParameter. The fields are the
 * port, the trigger state, the level and an 8-byte time converted by Util.GetUTC. ReceivedMessage
 * returns null when Decode.getRxMessageData yields no payload.
 */
using System;
using PortalAPI.EntityClass;


/*Function：
 * 接收到IO输入端口的状态（高或低电平）。
 * 
 * CMD:0xC2
 * 
 * 
 * #####################################读取成功收的格式##############################################
 * |CMD |Len |Parameter |
 * |————————————————————————|
 * |0xC7 |0x0B |	通道	|触发状态	|触发电平	|触发时间 |
 * | 		|1B |	1B |	1B |	8B |
 * 
 */ 
namespace PortalAPI.Protocol.GRP
{
    public class Gate_RxdGpiTriggerState:BaseMessageNotification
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

        public Gate_RxdGpiTriggerState()
        {

        }


        public class ReceivedInfo : Core.ReceivedInfo
        {
            public Gate_GpiTriggerStateParameter GpiState
            {
                get
                {
                    Gate_GpiTriggerStateParameter result = null;
                    // The payload must be exactly 11 bytes: three single bytes and an 8-byte time.
                    // Any other length, longer ones included, gives null.
                    if (buff.Length == 11)
                    {
                        result = new Gate_GpiTriggerStateParameter();
                        result.Port = buff[0];
                        result.Trigger = buff[1];
                        result.Level = buff[2];
                        byte[] data = new byte[8];
                        Array.Copy(this.buff, 3, data, 0, 8);
                        // The 8 bytes at offsets 3 to 10 are copied out and handed to Util.GetUTC.
                        result.Time = Util.GetUTC(data);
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
