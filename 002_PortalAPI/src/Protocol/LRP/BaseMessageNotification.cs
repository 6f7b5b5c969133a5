/*
 * Base of the LRP frames the reader sends on its own (RxdRealTimeInventory). MessageID is taken from
 * the received frame through Decode.
 */
using System;
using PortalAPI.Core;

namespace PortalAPI.Protocol.LRP
{
    /// <summary>
    /// LRP 通知消息基类(设备主动上传)
    /// </summary>
    public abstract class BaseMessageNotification : MessageFrame, IMessageNotification
    {
        protected byte[] rxData;
        protected MsgStatusCode statusCode = MsgStatusCode.Success;

        protected BaseMessageNotification()
        {
            uint type;
            if (MessageType.msgClass.TryGetValue(GetType().Name, out type))
                msgType = type;
        }

        public virtual MsgStatusCode StatusCode
        {
            get { return rxData == null ? MsgStatusCode.Timeout : statusCode; }
            set { statusCode = value; }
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

        public string ErrInfo
        {
            get { return StatusCode == MsgStatusCode.Timeout ? "Timeout" : ""; }
        }

        public string GetMessageType()
        {
            return GetType().Name;
        }

        public IMessageNotification Clone()
        {
            return (IMessageNotification)MemberwiseClone();
        }

        public string ToXml()
        {
            throw new NotSupportedException();
        }
    }
}
