/*
 * Exposes the error code carried in a received error notification. Each read of ReceivedMessage
 * wraps the notification's msgBody in a new ReceivedInfo, and ErrCode turns that body's first two
 * bytes into a hex string.
 */
using System;
using PortalAPI.Core;

namespace PortalAPI.Protocol.RRP
{
    /// <summary>
    /// 所有收到的消息类
    /// </summary>
    public class RXDErrMsg : BaseMessageNotification
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public RXDErrMsg()
        {

        }

        /// <summary>
        /// 接收到的信息
        /// </summary>
        public ReceivedInfo ReceivedMessage
        {
            get
            {
                // With no message body there is nothing to wrap, so callers get null instead of an
                // info object.
                if (msgBody == null)
                    return null;
                return new ReceivedInfo(msgBody);
            }
        }

        /// <summary>
        /// 接收到的信息类（内部类）
        /// </summary>
        public class ReceivedInfo:PortalAPI.Core.ReceivedInfo
        {
            /// <summary>
            /// 错误码
            /// </summary>
            public string ErrCode
            {
                get 
                {
                    // The new array starts zeroed, so a body shorter than two bytes yields the hex
                    // of two zero bytes.
                    byte[] buff = new byte[2];
                    // A one-byte body is not partly copied; copying happens only when both bytes
                    // exist.
                    if(base.buff.Length >=2)                    
                        System.Array.Copy(base.buff,0,buff,0,2);
                    return Util.ConvertByteArrayToHexString(buff);
                }                


            }
            /// <summary>
            /// 初始化收到的消息信息类
            /// </summary>
            /// <param name="buff">接收到的消息内容缓冲区</param>
            public ReceivedInfo(byte[] buff)
                : base(buff)
            {
                
            }
        }
    }
}
