/*
 * Base of the LRP frames the reader sends on its own (RxdRealTimeInventory). MessageID is taken from
 * the received frame through Decode.
 */
using PortalAPI.Core;

namespace PortalAPI.Protocol.LRP
{
    /// <summary>
    /// LRP 通知消息基类(设备主动上传)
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
            get { return rxData == null ? msgType : Decode.getRxMessageID(rxData); }
        }
    }
}
