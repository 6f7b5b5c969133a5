/*
 * Base of the GXP frames the reader sends on its own. A received frame sets rxData, the body and
 * the RS485 address; MessageID is taken from it through Common.GetMessageID.
 */
using PortalAPI.Core;

namespace PortalAPI.Protocol.GXP
{
    /// <summary>
    /// GXP 通知消息基类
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
            get { return rxData == null ? msgType : Common.GetMessageID(rxData); }
        }
    }
}
