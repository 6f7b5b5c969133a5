/*
 * Wraps another protocol's frame in a gate pass-through command. The body is a type byte, an
 * address byte, two zero bytes and then the inner frame. The frame comes either from raw bytes or
 * from an IMessage's TransmitterData. When built from an IMessage, the reply's inner frame is
 * handed back to that same message through ReceivedInfo.SubMessage. For LRP WriteTag and ReadTag
 * inner messages, two event handlers send extra pass-through LRP messages to address 0x01. A
 * WorkAntennaConfig(0xFF) goes out on OnExecuting, and an EpcMatchConfig(0x01, null) on
 * OnExecuted.
 */
using System;
using PortalAPI.Core;

/*Function：
 * 该指令提供接口用来将门禁机连接的串口设备和前极设备的上电和读卡。
 * 
 * CMD:8C
 * 
 * 
 * #####################################透传消息的命令格式##############################################
 * | CMD | LEN |1B(Type) |1B(addr)| nB(Frame)|
 * |-----------------------------------------------------------------------------------------------------------------------|
 * |0x9C | 0x04+n| 0x01 (CRP) |0x01 | -- |
 * | | |0x02 (LRP) | | |
 * | | |0x03 (RRP) | | |
 * | | |0x04 (GXP) | | |
 */ 
namespace PortalAPI.Protocol.GRP
{
    public class Gate_PassingMessages:BaseMessage
    {
        /// <summary>
        /// The inner message, set only by the IMessage constructor. It is given to ReceivedInfo so
        /// the reply frame can be routed back to it.
        /// </summary>
        private IMessage msg;

        public ReceivedInfo ReceivedMessage
        {
            get
            {
                byte[] data = Decode.getRxMessageData(this.rxData);
                if (data == null)
                {
                    return null;
                }
                else
                {
                    // The stored inner message goes along so SubMessage can return it filled with
                    // the reply frame.
                    return new ReceivedInfo(data,msg);
                }

            }
        }
        /// <summary>
        /// Sets no body and attaches no handlers.
        /// </summary>
        public Gate_PassingMessages()
        {

        }

        public Gate_PassingMessages(ProtocolVersion mType, byte mAddr, byte[] mMsgFrame)
        {
            // Four header bytes come before the frame, and bytes 2 and 3 are never written, so
            // they stay 0. For example, a 10-byte frame gives a 14-byte body.
            int msgLen = 4;
            if (mMsgFrame != null)
            {
                msgLen += mMsgFrame.Length;
            }
            this.msgBody = new byte[msgLen];
            // Any ProtocolVersion other than these four, such as Unknown, leaves byte 0 at 0.
            switch (mType)
            {
                case ProtocolVersion.CRP:
                    this.msgBody[0] = 0x01;
                    break;
                case ProtocolVersion.LRP:
                    this.msgBody[0] = 0x02;
                    break;
                case ProtocolVersion.RRP:
                    this.msgBody[0] = 0x03;
                    break;
                case ProtocolVersion.GXP:
                    this.msgBody[0] = 0x04;
                    break;
            }
            this.msgBody[1] = mAddr;
            if (mMsgFrame != null)
                Array.Copy(mMsgFrame, 0, this.msgBody, 4, mMsgFrame.Length);

        }

        public Gate_PassingMessages(ProtocolVersion mType, byte mAddr, IMessage subMsg)
        {
            this.msg = subMsg;
            int msgLen = 4;
            byte[] temp = null;
            if (msg != null)
            {
                // The inner message's TransmitterData bytes become the embedded frame and set the
                // body length.
                temp = msg.TransmitterData;
                msgLen += temp.Length;
            }
            this.msgBody = new byte[msgLen];
            switch (mType)
            {
                case ProtocolVersion.CRP:
                    this.msgBody[0] = 0x01;
                    break;
                case ProtocolVersion.LRP:
                    this.msgBody[0] = 0x02;
                    break;
                case ProtocolVersion.RRP:
                    this.msgBody[0] = 0x03;
                    break;
                case ProtocolVersion.GXP:
                    this.msgBody[0] = 0x04;
                    break;
            }
            this.msgBody[1] = mAddr;
            if (temp != null)
                Array.Copy(temp, 0, this.msgBody, 4, temp.Length);
            // Handlers are attached only in this constructor, so only messages built from an
            // IMessage send the extra LRP commands.
            this.OnExecuted +=new EventHandler(PassingMessages_OnExecuted);
            this.OnExecuting += new EventHandler(PassingMessages_OnExecuting);

        }

        void PassingMessages_OnExecuting(object sender, EventArgs e)
        {
            // sender is cast to Gate, so the event must be raised with a Gate as sender or the
            // cast throws. Both branches send the same antenna message. The nested pass-through is
            // itself built from an IMessage and gets these handlers too. Its inner message is a
            // WorkAntennaConfig, not a ReadTag or WriteTag, so no further sends follow.
            if (this.msg is Protocol.LRP.WriteTag)
            {
                Gate mSender = (Gate)sender;
                byte ant = 0xFF;
                LRP.WorkAntennaConfig antCfg = new LRP.WorkAntennaConfig(ant);
                Gate_PassingMessages passmsg = new Gate_PassingMessages(ProtocolVersion.LRP, 0x01, antCfg);
                mSender.Send(passmsg);
            }
            else if (this.msg is Protocol.LRP.ReadTag)
            {
                Gate mSender = (Gate)sender;
                byte ant = 0xFF;
                LRP.WorkAntennaConfig antCfg = new LRP.WorkAntennaConfig(ant);
                Gate_PassingMessages passmsg = new Gate_PassingMessages(ProtocolVersion.LRP, 0x01, antCfg);
                mSender.Send(passmsg);
            }
        }

        void PassingMessages_OnExecuted(object sender, EventArgs e)
        {
            // After a ReadTag or WriteTag pass-through, the same follow-up is sent for both: an
            // LRP EpcMatchConfig(0x01, null) wrapped for address 0x01 through the Gate that raised
            // the event.
            if (this.msg is Protocol.LRP.WriteTag)
            {
                Gate mSender = (Gate)sender;
                PortalAPI.Protocol.LRP.EpcMatchConfig epcCfg = new LRP.EpcMatchConfig(0x01, null);
                Gate_PassingMessages passmsg = new Gate_PassingMessages(ProtocolVersion.LRP, 0x01, epcCfg);
                mSender.Send(passmsg);
            }
            else if (this.msg is Protocol.LRP.ReadTag)
            {
                Gate mSender = (Gate)sender;
                PortalAPI.Protocol.LRP.EpcMatchConfig epcCfg = new LRP.EpcMatchConfig(0x01, null);
                Gate_PassingMessages passmsg = new Gate_PassingMessages(ProtocolVersion.LRP, 0x01, epcCfg);
                mSender.Send(passmsg);
            }


        }

        public class ReceivedInfo : Core.ReceivedInfo
        {

            /// <summary>
            /// The inner message passed from the outer message; it may be null.
            /// </summary>
            private IMessage msg;
            /// <summary>
            /// 类型
            /// </summary>
            public ProtocolVersion MType
            {
                get
                {
                    // The type byte is mapped back with the same codes the constructors write. An
                    // empty payload or an unlisted code gives Unknown.
                    ProtocolVersion mType = ProtocolVersion.Unknown;
                    if (this.buff.Length >= 1)
                    {
                        switch (this.buff[0])
                        {
                            case 0x01: mType = ProtocolVersion.CRP; break;
                            case 0x02: mType = ProtocolVersion.LRP; break;
                            case 0x03: mType = ProtocolVersion.RRP; break;
                            case 0x04: mType = ProtocolVersion.GXP; break;
                        }
                    }
                    return mType;
                }
            }

            public byte MAddress
            {
                get
                {
                    byte result = 0;
                    if (this.buff.Length > 1)
                        result = this.buff[1];
                    return result;
                }
            }

            public byte[] MessageFrame
            {
                get
                {
                    byte[] result = null;
                    // A frame is returned only when at least one byte follows the 4-byte header,
                    // and bytes 2 and 3 are skipped. For example, a 9-byte payload yields a 5-byte
                    // frame and a 4-byte payload yields null.
                    if (buff.Length >= 5)
                    {
                        result = new byte[buff.Length - 4];
                        Array.Copy(buff, 4, result, 0, result.Length);
                    }
                    return result;
                }
            }

            public IMessage SubMessage
            {
                get 
                {
                    // Each read stores MessageFrame, possibly null, into the inner message's
                    // ReceivedData. It then returns the same instance the outer message was built
                    // with.
                    if (this.msg != null)
                        this.msg.ReceivedData = this.MessageFrame;
                    return this.msg;
                }
            }

            public ReceivedInfo(byte[] buff, IMessage msg)
                : base(buff)
            {
                this.msg = msg;
            }
        }
    }
}
