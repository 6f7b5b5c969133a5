/*
 * Builds an LRP request that carries one reader address byte, then reads the reply. The
 * constructor places the address in msgBody. Once rxData is set, StatusCode decodes it through
 * ReceivedMessage: no reply means Timeout, a first data byte of 0x10 means Success, and anything
 * else means Failed.
 */
using PortalAPI.Core;

namespace PortalAPI.Protocol.LRP
{
    /// <summary>
    /// 读写器地址配置指令
    /// </summary>
    public class ReaderAddressConfig : BaseMessage
    {
        #region 属性
        public override MsgStatusCode StatusCode
        {
            get
            {
                // A null rxData means no reply arrived, so Timeout is returned without decoding
                // anything.
                if (rxData == null)
                    return MsgStatusCode.Timeout;
                else
                {
                    ReceivedInfo info = ReceivedMessage;
                    // A missing data block or any result byte other than 0x10 counts as Failed.
                    if (info != null && info.ConfigResult == 0x10)
                        statusCode = MsgStatusCode.Success;
                    else
                        statusCode = MsgStatusCode.Failed;
                    return statusCode;
                }
            }
            set { statusCode = value; }
        }
        public ReceivedInfo ReceivedMessage
        {
            get
            {
                // The reply is decoded again on each access, and a null data block gives null
                // instead of an empty ReceivedInfo.
                byte[] msgReceived = Decode.getRxMessageData(rxData);
                //数据块为空 操作失败！
                if (msgReceived == null)
                    return null;
                return new ReceivedInfo(msgReceived);
            }
        }
        #endregion
        #region 方法
        public ReaderAddressConfig(byte address)
        {
            msgBody = new byte[] { address };
        }
        #endregion
        #region 类
        /// <summary>
        /// 读写器地址配置响应类 
        /// </summary>
        public class ReceivedInfo : PortalAPI.Core.ReceivedInfo
        {
            #region 属性
            /// <summary>
            /// 操作结果
            /// </summary>
            public byte ConfigResult
            {
                get
                {
                    byte result = 0;
                    // An empty buffer reports 0, which StatusCode treats as Failed.
                    if (buff.Length >= 1)
                        result = buff[0];
                    return result;
                }
            }
            #endregion
            #region 方法
            public ReceivedInfo(byte[] buff)
                : base(buff)
            {
            }
            #endregion
        }
        #endregion
    }
}
