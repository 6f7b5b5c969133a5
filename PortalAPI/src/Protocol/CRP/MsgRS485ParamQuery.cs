/*
 * Sends a body-less query and decodes a reply of an address byte followed by a baud-rate code into
 * an RS485Parameter. It uses the same code table that MsgRS485ParamConfig encodes with.
 */
using PortalAPI.Core;
using PortalAPI.EntityClass;

namespace PortalAPI.Protocol.CRP
{
    public class MsgRS485ParamQuery : BaseMessage
    {
        public MsgRS485ParamQuery.ReceivedInfo ReceivedMessage
        {
            get
            {
                if (msgBody == null)
                    return null;
                else
                    return new MsgRS485ParamQuery.ReceivedInfo(msgBody);
            }
        }
        public MsgRS485ParamQuery() { }

        public class ReceivedInfo : PortalAPI.Core.ReceivedInfo
        {
            public RS485Parameter RS485Param
            {
                get
                {
                    RS485Parameter result = null;
                    // A null buffer, or one shorter than two bytes, yields null instead of a
                    // parameter object; bytes past index 1 are ignored.
                    if (buff != null && buff.Length >= (2))
                    {
                        result = new RS485Parameter();
                        result.Address = (byte)buff[0];
                        // For example, the bytes 05 03 give address 5 at R230400.
                        switch (buff[1])
                        {
                            case 0x00:
                                result.BaudRate = BaudRate.R9600;
                                break;
                            case 0x01:
                                result.BaudRate = BaudRate.R19200;
                                break;
                            case 0x02:
                                result.BaudRate = BaudRate.R115200;
                                break;
                            case 0x03:
                                result.BaudRate = BaudRate.R230400;
                                break;
                            case 0x04:
                                result.BaudRate = BaudRate.R460800;
                                break;
                            // An unknown code such as 0x07 still returns the object, but leaves
                            // BaudRate as the RS485Parameter constructor set it.
                            default:
                                break;
                        }

                    }
                    return result;
                }
            }
            public ReceivedInfo(byte[] buff)
                : base(buff) { }
        }
    }
}
