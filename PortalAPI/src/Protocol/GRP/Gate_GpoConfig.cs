/*
 * Sets one GPO port to a level using a two-byte command body, port then level, and reads a
 * one-byte result from the reply.
 */
using System;
using PortalAPI.Core;

namespace PortalAPI.Protocol.GRP
{
    /// <summary>
    /// GPO配置指令
    /// </summary>
    public class Gate_GpoConfig : BaseMessage
    {
        /// <summary>
        /// GPO参数设置指令
        /// </summary>
        public Gate_GpoConfig(byte port, byte level)
        {
            // Both bytes are sent as given, and no range is checked here.
            this.msgBody = new byte[] { port, level };
        }
        public ReceivedInfo ReceivedMessage
        {
            get
            {
                byte[] buff = Decode.getRxMessageData(this.rxData);
                if (buff == null) return null;
                return new ReceivedInfo(buff);
            }
        }
        /// <summary>
        /// Gpoconfig响应
        /// </summary>
        public class ReceivedInfo : PortalAPI.Core.ReceivedInfo
        {
            public ReceivedInfo(byte[] buff)
                : base(buff)
            {
            }
            public Byte ConfigResult
            {
                get
                {
                    byte result = 0;
                    // An empty payload gives 0.
                    if (this.buff.Length >= 1)
                        result = this.buff[0];
                    return result;
                }
            }
        }
    }
}
