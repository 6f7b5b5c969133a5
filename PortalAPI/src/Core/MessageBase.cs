/*
 * Members the BaseMessage/BaseMessageNotification of every protocol share; each protocol's
 * MessageFrame derives from it. IsReturn, Timeout, the events and FromXml serve the requests
 * (IMessage) only. Setting ReceivedData hands the frame to the protocol's MessageFrame, which takes
 * out the body and address it needs. The msgType lookup, MessageID and TransmitterData stay in the
 * protocol's own base classes.
 */
using System;

namespace PortalAPI.Core
{
    /// <summary>
    /// 消息基类(各协议共用部分)
    /// </summary>
    public abstract class MessageBase
    {
        protected byte[] rxData;
        protected MsgStatusCode statusCode = MsgStatusCode.Success;
        protected bool isReturn = true;
        protected int timeout = 1000;
        private string errInfo;

        public event EventHandler OnExecuting;
        public event EventHandler OnExecuted;

        /// <summary>
        /// 收到的整帧
        /// </summary>
        public byte[] ReceivedData
        {
            get { return rxData; }
            set
            {
                rxData = value;
                receive(value);
            }
        }

        /// <summary>
        /// 按协议的帧格式从收到的整帧取出消息体、地址等
        /// </summary>
        protected virtual void receive(byte[] frame)
        {
        }

        public virtual MsgStatusCode StatusCode
        {
            get { return rxData == null ? MsgStatusCode.Timeout : statusCode; }
            set { statusCode = value; }
        }

        public string ErrInfo
        {
            get
            {
                if (!string.IsNullOrEmpty(errInfo))
                    return errInfo;
                switch (StatusCode)
                {
                    case MsgStatusCode.Timeout: return "Timeout";
                    case MsgStatusCode.Failed: return "Failed";
                    default: return "";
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

        public void TrigerOnExecuting(object obj)
        {
            OnExecuting?.Invoke(obj, EventArgs.Empty);
        }

        public void TrigerOnExecuted(object obj)
        {
            OnExecuted?.Invoke(obj, EventArgs.Empty);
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
        /// 按读写器返回的错误码(两位十六进制)设置ErrInfo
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
