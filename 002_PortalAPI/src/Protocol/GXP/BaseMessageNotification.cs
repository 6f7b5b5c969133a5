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

        /// <summary>
        /// 收到的整帧；设置时取出消息体与RS485地址
        /// </summary>
        public byte[] ReceivedData
        {
            get { return rxData; }
            set
            {
                rxData = value;
                byte[] body = BaseMessage.getRxMessageData(value);
                if (body == null)
                    return;
                IsRS485 = Common.IsRS485(value);
                if (IsRS485)
                    address = value[5];
                msgBody = body;
            }
        }

        public uint MessageID
        {
            get { return rxData == null ? msgType : Common.GetMessageID(rxData); }
        }
    }
}
