/*
 * Base of the CRP frames the reader sends on its own. A received frame sets rxData, the body and
 * the RS485 address; MessageID is taken from it through Decode.
 */
using PortalAPI.Core;

namespace PortalAPI.Protocol.CRP
{
    /// <summary>
    /// CRP 通知消息基类
    /// </summary>
    public abstract class BaseMessageNotification : MessageFrame, IMessageNotification
    {
        protected BaseMessageNotification()
        {
            ushort type;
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
                byte[] body = Decode.getRxMessageData(value);
                if (body == null)
                    return;
                IsRS485 = (value[1] & 0x20) > 0;
                if (IsRS485)
                    address = value[3];
                msgBody = body;
            }
        }

        public uint MessageID
        {
            get { return rxData == null ? msgType : Decode.getMessageID(rxData); }
        }
    }
}
