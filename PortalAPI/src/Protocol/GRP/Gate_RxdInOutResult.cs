/*
 * Decodes an in/out count notification into a Gate_InOutStateParameter. A payload that is too
 * short yields null.
 */
using PortalAPI.EntityClass;

namespace PortalAPI.Protocol.GRP
{
    public class Gate_RxdInOutResult:BaseMessageNotification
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

        public Gate_RxdInOutResult()
        {

        }


        public class ReceivedInfo : Core.ReceivedInfo
        {
            public Gate_InOutStateParameter State
            {
                get
                {
                    Gate_InOutStateParameter result = null;
                    // At least 13 bytes are needed. Three values are decoded by Util.BytesToInt32
                    // at offsets 0, 4 and 8, with no skipped leading byte, and the state byte is
                    // at offset 12.
                    if (buff.Length >= 13)
                    {
                        result = new Gate_InOutStateParameter();
                        result.Inter = Util.BytesToInt32(buff, 0);
                        result.In = Util.BytesToInt32(buff, 4);
                        result.Out = Util.BytesToInt32(buff, 8);
                        result.State = buff[12];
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
