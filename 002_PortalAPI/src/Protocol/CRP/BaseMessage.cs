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
            get { return Decode.getMessageID(TransmitterData); }
        }

        public byte[] TransmitterData
        {
            get { return txData ?? GetMsgBuff(); }
            set { txData = value; }
        }
    }
}
