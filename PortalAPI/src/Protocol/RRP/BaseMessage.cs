/*
 * Base of the RRP requests. TransmitterData is MessageFrame.GetMsgBuff() each time it is read,
 * unless it was set. MessageID is the request code, as Decode.GetMessageID gives it for the reply.
 * A received frame sets rxData and the body (frame[5 .. length-3)).
 */
using PortalAPI.Core;

namespace PortalAPI.Protocol.RRP
{
    /// <summary>
    /// RRP 指令消息基类
    /// </summary>
    public abstract class BaseMessage : MessageFrame, IMessage
    {
        private byte[] txData;

        protected BaseMessage()
        {
            MessageType.MsgInfo info;
            if (MessageType.msgClass.TryGetValue(GetType().Name, out info))
                msgType = (byte)info.RequestID;
        }

        public uint MessageID
        {
            get { return new Decode().GetMessageID(TransmitterData); }
        }

        public byte[] TransmitterData
        {
            get { return txData ?? GetMsgBuff(); }
            set { txData = value; }
        }
    }
}
