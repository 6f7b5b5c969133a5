using PortalAPI.Core;
namespace PortalAPI.Protocol.GXP
{
    /// <summary>
    /// 读写器重启消息 [0x0C]
    /// </summary>
    public class MsgReaderReset : BaseMessage
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public MsgReaderReset() => isReturn = false;
    }
}
