/*
 * Builds a trigger-frame configuration body from a Gate_TriggerFrameParameter: the protocol byte
 * followed by any ConfigData bytes. It parses the one-byte result reply. ReceivedMessage returns
 * null when decoding finds no payload.
 */
using System;
using PortalAPI.EntityClass;

namespace PortalAPI.Protocol.GRP
{
    public class Gate_TriggerFrameConfig:BaseMessage
    {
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
                    return new ReceivedInfo(data);
                }

            }
        }

        public Gate_TriggerFrameConfig(Gate_TriggerFrameParameter param)
        {
            // One byte is reserved for the protocol, and ConfigData adds its own length. A null
            // ConfigData gives a single-byte body.
            int len = 1;
            if (param.ConfigData != null)
            {
                len += param.ConfigData.Length;
            }
            this.msgBody = new byte[len];
            this.msgBody[0] = param.Protocol;
            if (param.ConfigData != null)
                Array.Copy(param.ConfigData, 0, this.msgBody, 1, param.ConfigData.Length);
        }

        public class ReceivedInfo : Core.ReceivedInfo
        {
            /// <summary>
            /// gate receiver the config command result.
            ///0--success
            ///1--fail
            ///2--invalid parameter
            ///30x55--unsupport command
            /// </summary>
            public byte ConfigResult
            {
                get
                {
                    // An empty payload gives 0, the same as a result byte of 0.
                    byte result = 0;
                    if (buff.Length > 0)
                        result = buff[0];
                    return result;
                }
            }

            public ReceivedInfo(byte[] buff)
                : base(buff)
            {
            }
        }
    }
}
