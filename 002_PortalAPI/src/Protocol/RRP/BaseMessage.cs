/*
 * Base of the RRP requests. TransmitterData is MessageFrame.GetMsgBuff() each time it is read,
 * unless it was set. MessageID is the request code, as Decode.GetMessageID gives it for the reply.
 * A received frame sets rxData and the body (frame[5 .. length-3)).
 */
using System;
using PortalAPI.Core;

namespace PortalAPI.Protocol.RRP
{
    /// <summary>
    /// RRP 指令消息基类
    /// </summary>
    public abstract class BaseMessage : MessageFrame, IMessage
    {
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
            MessageType.MsgInfo info;
            if (MessageType.msgClass.TryGetValue(GetType().Name, out info))
                msgType = (byte)info.RequestID;
        }

        public virtual MsgStatusCode StatusCode
        {
            get { return rxData == null ? MsgStatusCode.Timeout : statusCode; }
            set { statusCode = value; }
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
            get { return new Decode().GetMessageID(TransmitterData); }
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

        public byte[] TransmitterData
        {
            get { return txData ?? GetMsgBuff(); }
            set { txData = value; }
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
