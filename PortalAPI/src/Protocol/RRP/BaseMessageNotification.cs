/*
 * Base of the RRP frames the reader sends on its own (RXDErrMsg). A received frame sets rxData and
 * the body; MessageID is taken from it through Decode.
 */
using PortalAPI.Core;

namespace PortalAPI.Protocol.RRP
{
    /// <summary>
    /// RRP 通知消息基类
    /// </summary>
    public abstract class BaseMessageNotification : MessageFrame, IMessageNotification
    {
        protected BaseMessageNotification()
        {
            MessageType.MsgInfo info;
            if (MessageType.msgClass.TryGetValue(GetType().Name, out info))
                msgType = (byte)info.RequestID;
        }

        public uint MessageID
        {
            get { return rxData == null ? msgType : new Decode().GetMessageID(rxData); }
        }
    }
}
