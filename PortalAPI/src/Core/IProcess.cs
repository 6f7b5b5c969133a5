using System.Collections.Generic;using System.Text;

namespace PortalAPI.Core
{
    //报文解析接口
    public interface IProcess
    {
        /// <summary>
        /// 连接读写器报文
        /// </summary>
        IMessage ConnectMessage 
        {
            get;
        }

        /// <summary>
        /// 回收读写器连接
        /// </summary>
        IMessage DisconnectMessage
        {
            get;
        }

        /// <summary>
        /// 分析读卡器交互的报文
        /// </summary>
        /// <param name="buff">读卡器返回的报文</param>
        /// <param name="msgs">解析出来的消息队列</param>
        void Parse(byte[] buff, out List<byte[]> msgs);

        IMessageNotification ParseMessageNotification(byte[] recvMsg);

        uint GetMessageID(byte[] msg);
    }
}
