/*
 * Sends a one-byte protocol selector and decodes the reply into a Gate_TriggerFrameParameter
 * holding a protocol byte and the remaining configuration bytes.
 */
using System;
using PortalAPI.Core;
using PortalAPI.EntityClass;
namespace PortalAPI.Protocol.GRP {
    public class Gate_TriggerFrameQuery : BaseMessage {
        public ReceivedInfo ReceivedMessage {
            get {
                byte[] buff = Decode.getRxMessageData(rxData);
                // When the decoder yields no data, ReceivedMessage is null.
                if (buff == null) return null;
                return new ReceivedInfo(buff);
            }
        }
        /// <summary>
        /// 读取单帧触发信号配置
        /// </summary>
        public Gate_TriggerFrameQuery(byte protocol) {
            msgBody = new byte[] { protocol };
        }
        public class ReceivedInfo : Core.ReceivedInfo {
            public Gate_TriggerFrameParameter Gate_TriggerFrameParam {
                get {
                    Gate_TriggerFrameParameter param = null;
                    // Byte 0 is skipped, byte 1 is the protocol and everything from index 2 on is
                    // copied into ConfigData; a reply of two bytes or fewer gives null, so a
                    // returned ConfigData always has at least one byte.
                    if (buff.Length > 2) {
                        param = new Gate_TriggerFrameParameter();
                        param.Protocol = buff[1];
                        param.ConfigData = new Byte[buff.Length - 2];
                        Array.Copy(buff, 2, param.ConfigData, 0, param.ConfigData.Length);
                    }
                    return param;
                }
            }
            public ReceivedInfo(byte[] buff)
                : base(buff) {
            }
        }
    }
}
