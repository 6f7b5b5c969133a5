/*
 * Builds a three-byte request from an RS485Parameter and reads a one-byte result code from the
 * reply. The body carries the address, a fixed 0x01 byte and a baud-rate code. StatusCode returns
 * Timeout while rxData is null; otherwise it maps result 0 to Success and any other value to
 * Failed, storing that in statusCode.
 */
using PortalAPI.Core;
using PortalAPI.EntityClass;

namespace PortalAPI.Protocol.CRP
{
    public class MsgRS485ParamConfig : BaseMessage
    {
        public override MsgStatusCode StatusCode
        {
            get
            {
                if (rxData == null)
                    return MsgStatusCode.Timeout;
                else
                {
                    if (ReceivedMessage.ConfigResult == 0)
                        statusCode = MsgStatusCode.Success;
                    else
                        statusCode = MsgStatusCode.Failed;
                    return statusCode;
                }
            }
            set { statusCode = value; }
        }
        public MsgRS485ParamConfig.ReceivedInfo ReceivedMessage
        {
            get
            {
                if (msgBody == null)
                    return null;
                else
                    return new MsgRS485ParamConfig.ReceivedInfo(msgBody);
            }
        }
        public MsgRS485ParamConfig(RS485Parameter param)
        {
            msgBody = new byte[3];
            msgBody[0] = param.Address;
            msgBody[1] = 0x01;

            // Codes 0x00 to 0x04 follow the listed rates in ascending order. MsgRS485ParamQuery
            // decodes replies with the same table, so the two switches must change together.
            switch (param.BaudRate)
            {
                case BaudRate.R9600:
                    msgBody[2] = 0x00;
                    break;
                case BaudRate.R19200:
                    msgBody[2] = 0x01;
                    break;
                case BaudRate.R115200:
                    msgBody[2] = 0x02;
                    break;
                case BaudRate.R230400:
                    msgBody[2] = 0x03;
                    break;
                case BaudRate.R460800:
                    msgBody[2] = 0x04;
                    break;
                // Any rate not listed here is sent as 0x02, the same code as R115200.
                default:
                    msgBody[2] = 0x02;
                    break;
            }
        }
        public class ReceivedInfo : PortalAPI.Core.ReceivedInfo
        {
            public byte ConfigResult
            {
                get
                {
                    byte result = 0;
                    // An empty reply reads as result 0, which StatusCode counts as success.
                    if (buff.Length < 1)
                        return result;
                    result = buff[0];
                    return result;
                }
            }
            public ReceivedInfo(byte[] buff)
                : base(buff) { }
        }
    }
}
