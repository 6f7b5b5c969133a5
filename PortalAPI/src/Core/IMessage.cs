namespace PortalAPI.Core
{
    /// <summary>
    /// 设备通讯层消息
    /// </summary>
    public interface IMessageNotification
    {
        /// <summary>
        /// 读写器返回的数原始数据
        /// </summary>
        byte[] ReceivedData
        {
            get;
            set;
        }

        /// <summary>
        /// 消息识别号
        /// </summary>
        uint MessageID
        {
            get;
        }

        /// <summary>
        /// 获取或设置执行结果
        /// </summary>
        MsgStatusCode StatusCode
        {
            get;
            set;
        }

        /// <summary>
        /// 当发生超时或错误时的的相关描述
        /// </summary>
        string ErrInfo
        {
            get;
        }

        /// <summary>
        /// 消息类型
        /// </summary>
        /// <returns>消息名</returns>
        string GetMessageType();

        /// <summary>
        /// 克隆当前消息的副本
        /// </summary>
        /// <returns>当前消息的副本</returns>
        IMessageNotification Clone();

        /// <summary>
        /// 将消息转为xml串
        /// </summary>
        /// <returns>消息的xml串</returns>
        string ToXml();
    }

    /// <summary>
    /// API消息，可以提供从外部发送的消息
    /// </summary>
    public interface IMessage : IMessageNotification
    {
        /// <summary>
        /// 该命令是否会返回
        /// </summary>
        bool IsReturn
        {
            get;
            set;
        }

        /// <summary>
        /// 消息超时时间
        /// </summary>
        int Timeout
        {
            get;
            set;
        }

        /// <summary>
        /// 产生的原始数据
        /// </summary>
        byte[] TransmitterData
        {
            get;
            set;
        }

        /// <summary>
        /// 触发发送事件
        /// </summary>
        /// <param name="obj">用户参数</param>
        void TrigerOnExecuting(object obj);

        /// <summary>
        /// 触发收到返回事件
        /// </summary>
        /// <param name="obj">用户参数</param>
        void TrigerOnExecuted(object obj);

        /// <summary>
        /// 从XML具体化消息，并返回转化后的原始数据
        /// </summary>
        /// <param name="xmlStr">消息的XML字符串描述</param>
        /// <returns>转化后的报文数据</returns>
        byte[] FromXml(string xmlStr);
    }
}
