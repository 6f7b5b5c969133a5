/*
 * CMD 0x85: body [mode] + (epc given ? [epc length] + epc : nothing); mode 0 sets the match, 1 cancels
 * it. Reply [result], 0x10 = success. Body layout assumed.
 */
using System;
using PortalAPI.Core;

namespace PortalAPI.Protocol.LRP
{
    /// <summary>
    /// EPC匹配设置
    /// </summary>
    public class EpcMatchConfig : BaseMessage
    {
        /// <summary>
        /// 响应状态
        /// </summary>
        public override MsgStatusCode StatusCode
        {
            get
            {
                if (rxData == null)
                    return MsgStatusCode.Timeout;
                if (ReceivedMessage.ConfigResult == 0x10)
                    statusCode = MsgStatusCode.Success;
                else
                    statusCode = MsgStatusCode.Failed;
                return statusCode;
            }
            set { statusCode = value; }
        }

        /// <summary>
        /// 响应数据
        /// </summary>
        public ReceivedInfo ReceivedMessage
        {
            get
            {
                byte[] buff = Decode.getRxMessageData(rxData);
                if (buff == null)
                    return null;
                return new ReceivedInfo(buff);
            }
        }

        /// <summary>
        /// EPC匹配设置
        /// </summary>
        /// <param name="mode">0：设置匹配，1：取消匹配</param>
        /// <param name="epc">匹配的EPC，取消时为null</param>
        public EpcMatchConfig(byte mode, byte[] epc)
        {
            if (epc == null)
                msgBody = new byte[] { mode };
            else
            {
                msgBody = new byte[epc.Length + 2];
                msgBody[0] = mode;
                msgBody[1] = (byte)epc.Length;
                Array.Copy(epc, 0, msgBody, 2, epc.Length);
            }
        }

        /// <summary>
        /// 设置EPC匹配收到的消息结构
        /// </summary>
        public class ReceivedInfo : PortalAPI.Core.ReceivedInfo
        {
            /// <summary>
            /// 配置结果，16为成功
            /// </summary>
            public byte ConfigResult
            {
                get
                {
                    byte result = 0x00;
                    if (buff.Length >= 1)
                        result = buff[0];
                    return result;
                }
            }

            public ReceivedInfo(byte[] buff) : base(buff) { }
        }
    }
}
