/*
 * Base of the LRP frames the reader sends on its own (RxdRealTimeInventory). MessageID is taken from
 * the received frame through Decode.
 */
using System;
using PortalAPI.Core;

namespace PortalAPI.Protocol.LRP
{
    /// <summary>
    /// LRP通知消息基类
    /// </summary>
    public abstract class BaseMessageNotification : MessageFrame, IMessageNotification
    {
        protected byte[] rxData;

        protected MsgStatusCode statusCode = MsgStatusCode.Success;

        protected BaseMessageNotification()
        {
            if (MessageType.msgClass.ContainsKey(GetType().Name))
                msgType = MessageType.msgClass[GetType().Name];
        }

        public virtual MsgStatusCode StatusCode
        {
            get
            {
                if (rxData == null)
                    return MsgStatusCode.Timeout;
                return statusCode;
            }
            set { statusCode = value; }
        }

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
            get { return (rxData == null) ? msgType : Decode.getRxMessageID(rxData); }
        }

        public string ErrInfo
        {
            get
            {
                switch (StatusCode)
                {
                    case MsgStatusCode.Timeout:
                        return "Timeout";
                    case MsgStatusCode.Success:
                        return "";
                    default:
                        return "Failed";
                }
            }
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
