/*
 * Base of the RRP frames the reader sends on its own (RXDErrMsg). A received frame sets rxData and
 * the body; MessageID is taken from it through Decode.
 */
using System;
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

        /// <summary>
        /// 收到的整帧；设置时取出消息体
        /// </summary>
        public byte[] ReceivedData
        {
            get { return rxData; }
            set
            {
                rxData = value;
                if (value == null || value.Length < 8)
                    return;
                msgBody = new byte[value.Length - 8];
                Array.Copy(value, 5, msgBody, 0, msgBody.Length);
            }
        }

        public uint MessageID
        {
            get { return rxData == null ? msgType : new Decode().GetMessageID(rxData); }
        }
    }
}
