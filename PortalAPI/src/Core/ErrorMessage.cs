using System;using System.Collections.Generic;

namespace PortalAPI.Core
{
    /// <summary>
    /// 消息错误处理委托
    /// </summary>
    /// <param name="e">包含消息提供的信息</param>
    public delegate void ErrorMessageHandle(IMessageNotification e);

    internal delegate void MsgReceivedHandle(IMessageNotification e);

    /// <summary>
    /// 处理缓存数据接收委托
    /// </summary>
    /// <param name="e"></param>
    internal delegate void BuffReceivedHandle(byte[] e);

    /// <summary>
    /// 消息消息接收委托
    /// </summary>
    /// <param name="reader">读写器</param>
    /// <param name="msg">消息</param>
    public delegate void MessageNotificationReceivedHandle(BaseReader reader, IMessageNotification msg);

    /// <summary>
    /// 从读卡器接收的数据
    /// </summary>
    /// <param name="reader">读写器</param>
    /// <param name="e">接收到的数据</param>
    public delegate void BufferReceivedHandle(BaseReader reader, byte[] e);

    /// <summary>
    /// API中的异常的回调函数
    /// </summary>
    /// <param name="senderName">触发异常的对象</param>
    /// <param name="e">异常对象</param>
    public delegate void ApiExceptionHandle(string senderName, ErrInfo e);
}
