/*
 * Renders the message body as a dotted version string prefixed with V, through the nested
 * ReceivedInfo.
 */
using PortalAPI.Core;

namespace PortalAPI.Protocol.RRP
{
    public class MsgFirmwareVersionQuery : BaseMessage
    {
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
            public string Version
            {
                get
                {
                    string result = "";
                    // A body under three bytes gives an empty string. From three bytes up, every
                    // byte is printed in decimal, so 01 02 0A gives V1.2.10.
                    if (buff.Length >= 3)
                    {
                        result = "V";
                        for (int i = 0; i < buff.Length; i++)
                            result += buff[i].ToString() + ".";
                        // Trim drops the trailing dot left by the loop.
                        result = result.Trim('.');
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
