/*
 * Decodes an IR sensor notification into a map from sensor number 1–8 to an on/off flag.
 * ReceivedMessage returns null when decoding finds no payload. IrState builds a new dictionary on
 * each read.
 */
using System.Collections.Generic;
using PortalAPI.EntityClass;


/*Function：
 * 接收到红外（IR）装置的状态。
 * 
 * CMD:0xB1
 * 
 * 
 * #####################################读取成功收的格式##############################################
 * |CMD |Len |Parameter |
 * |————————————————————————|——————————————————————————|——————————————————————————|——————————————————————————|——————————————————————————|——————————————————————————|——————————————————————————|——————————————————————————|
 * |0xC1 |0x08 |	IR #1	|IR #2	|IR #3	|IR #4	|IR #5	|IR #6	|IR #7	|IR #8 |
 * | 		|1B |	1B	|1B	|1B	|1B	|1B	|1B	|1B |
 * 
 */ 

namespace PortalAPI.Protocol.GRP
{
    public class Gate_RxdIrTriggerState : BaseMessageNotification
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
        
        public Gate_RxdIrTriggerState()
        {

        }


        public class ReceivedInfo : Core.ReceivedInfo
        {
            public Dictionary<byte, bool> IrState
            {
                get
                {
                    Dictionary<byte, bool> result = null;
                    // At least 8 bytes are needed, and extra bytes are ignored. Keys start at 1
                    // while payload offsets start at 0. Only a byte of exactly 1 maps to true, so
                    // 0x02, for example, maps to false.
                    if (buff.Length >= 8)
                    {
                        result = new Dictionary<byte, bool>();
                        result.Add(1, buff[0] == 1);
                        result.Add(2, buff[1] == 1);
                        result.Add(3, buff[2] == 1);
                        result.Add(4, buff[3] == 1);
                        result.Add(5, buff[4] == 1);
                        result.Add(6, buff[5] == 1);
                        result.Add(7, buff[6] == 1);
                        result.Add(8, buff[7] == 1);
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
