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

        /// <summary>
        /// 收到的整帧(子类用Decode.getRxMessageData取数据体)，设置时取出地址
        /// </summary>
        public byte[] ReceivedData
        {
            get { return rxData; }
            set
            {
                rxData = value;
                if (value != null && value.Length > 2)
                    address = value[2];
            }
        }

        public uint MessageID
        {
            get { return rxData == null ? msgType : Decode.getRxMessageID(rxData); }
        }
    }
}
