/*
 * Base of the CRP requests. TransmitterData is built from the frame fields each time it is read,
 * unless it was set. MessageID is what Decode.GetMessageID gives for the reply frame. A received
 * frame sets rxData, the body and the RS485 address.
 */
using PortalAPI.Core;

namespace PortalAPI.Protocol.CRP
{
    /// <summary>
    /// CRP 指令消息基类
    /// </summary>
    public abstract class BaseMessage : MessageFrame, IMessage
    {
        private byte[] txData;

        protected BaseMessage()
        {
            ushort type;
            if (MessageType.msgClass.TryGetValue(GetType().Name, out type))
                msgType = type;
        }

        public uint MessageID
        {
            get { return Decode.getMessageID(TransmitterData); }
        }

        public byte[] TransmitterData
        {
            get { return txData ?? GetMsgBuff(); }
            set { txData = value; }
        }
    }
}
