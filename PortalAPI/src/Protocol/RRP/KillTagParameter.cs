using PortalAPI.EntityClass;

namespace PortalAPI.Protocol.RRP
{
    /// <summary>
    /// 销毁标签的参数配置
    /// </summary>
    public class KillTagParameter
    {
        /// <summary>
        /// 筛选标签参数
        /// </summary>
        public TagFilterParameter TagFilterParame = null;
        /// <summary>
        /// 销毁密码，为4字节byte数组
        /// </summary>
        public byte[] KillPassword = new byte[4] { 0, 0, 0, 0 };
    }
}
