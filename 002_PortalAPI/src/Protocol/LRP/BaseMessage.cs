/*
 * Base of the LRP requests. TransmitterData is built from the frame fields each time it is read:
 * A0 | Len = body length + 3 | addr | cmd | body | check. MessageID is the command code, which
 * Decode.GetMessageID gives for the reply. A received frame sets rxData and the address.
 */
using System;
using PortalAPI.Core;

namespace PortalAPI.Protocol.LRP
{
    /// <summary>
    /// LRP消息基类
    /// </summary>
    public abstract class BaseMessage : MessageFrame, IMessage
    {
        /// <summary>
        /// 收到的原始报文，未收到时为null
        /// </summary>
        protected byte[] rxData;

        protected MsgStatusCode statusCode = MsgStatusCode.Success;

        protected bool isReturn = true;

        protected int timeout = 1000;

        private byte[] txData;

        private string errInfo;

        public event EventHandler OnExecuting;

        public event EventHandler OnExecuted;

        protected BaseMessage()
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
            get { return msgType; }
        }

        public string ErrInfo
        {
            get
            {
                if (errInfo != null)
                    return errInfo;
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

        public bool IsReturn
        {
            get { return isReturn; }
            set { isReturn = value; }
        }

        public int Timeout
        {
            get { return timeout; }
            set { timeout = value; }
        }

        public byte[] TransmitterData
        {
            get
            {
                if (txData != null)
                    return txData;
                int n = (msgBody == null) ? 0 : msgBody.Length;
                msgLength = (byte)(n + 3);
                byte[] buff = new byte[n + 5];
                buff[0] = head;
                buff[1] = msgLength;
                buff[2] = address;
                buff[3] = (byte)msgType;
                if (n > 0)
                    Array.Copy(msgBody, 0, buff, 4, n);
                crc = Decode.getCheckSum(buff, buff.Length - 1);
                buff[buff.Length - 1] = crc;
                return buff;
            }
            set { txData = value; }
        }

        public void TrigerOnExecuting(object obj)
        {
            if (OnExecuting != null)
                OnExecuting(obj, EventArgs.Empty);
        }

        public void TrigerOnExecuted(object obj)
        {
            if (OnExecuted != null)
                OnExecuted(obj, EventArgs.Empty);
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

        public byte[] FromXml(string xmlStr)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// 按设备返回的错误码设置错误描述
        /// </summary>
        public void getErrInfo(string errCode)
        {
            string text;
            if (ErrInfoList.ErrDictionary != null && ErrInfoList.ErrDictionary.TryGetValue(errCode, out text))
                errInfo = text;
            else
                errInfo = "error code 0x" + errCode;
        }
    }
}
