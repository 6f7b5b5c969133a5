/*
 * Sends a two-byte request made of a save flag and an enable flag, and reports the outcome through
 * StatusCode. It returns Timeout while rxData is null; otherwise it returns Success when the first
 * byte of ReceivedMessage is 0x01 and Failed for any other value.
 */
using PortalAPI.Core;

namespace PortalAPI.Protocol.RRP
{
    public class MsgEpcTidInventoryConfig : BaseMessage
    {
        public MsgEpcTidInventoryConfig(bool isEnable, bool isSave)
        {
            // Order matters: byte 0 is the save flag and byte 1 the enable flag, each 1 for true
            // and 0 for false. For example, isEnable true with isSave false gives 00 01.
            msgBody = new byte[2];
            msgBody[0] = (byte)(isSave ? 1 : 0);
            msgBody[1] = (byte)(isEnable ? 1 : 0);
        }

        public override MsgStatusCode StatusCode
        {
            get
            {
                if (rxData == null)
                    return MsgStatusCode.Timeout;
                if (ReceivedMessage.Result)
                    statusCode = MsgStatusCode.Success;
                else
                    statusCode = MsgStatusCode.Failed;
                return statusCode;
            }
            set
            {
                statusCode = value;
            }
        }

        public ReceivedInfo ReceivedMessage
        {
            get
            {
                if (msgBody == null)
                    return null;
                else
                    return new ReceivedInfo(msgBody);
            }
        }

        public class ReceivedInfo : PortalAPI.Core.ReceivedInfo
        {
            public bool Result
            {
                get
                {
                    bool result = false;
                    if (buff.Length >= 1)
                        result = buff[0] == 0x01;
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
