/*
 * Base class for GRP notifications that the device uploads, identified by the command byte of the
 * received frame.
 */
using PortalAPI.Core;

namespace PortalAPI.Protocol.GRP
{
    /// <summary>
    /// GRP 通知消息基类(设备主动上传)
    /// </summary>
    public abstract class BaseMessageNotification : MessageFrame, IMessageNotification
    {
        protected BaseMessageNotification()
        {
            uint type;
            if (MessageType.msgClass.TryGetValue(GetType().Name, out type))
                msgType = type;
        }

        public uint MessageID
        {
            get { return Decode.getRxMessageID(rxData); }
        }
    }
}
